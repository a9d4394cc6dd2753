/*
 * Checks that global events keyed by an enum and by its number are one event, that a second
 * listener from the same owner replaces its first while other owners keep theirs, and that a
 * numbered event reaches only that number's listener.
 */
using System.Collections.Generic;
using ElnoDex;
using UnityEngine;
using Xunit;

// Global events (IEventComponent) and the numbered events (HKEventSystem) reach their listeners
// (the UI's access to the global events: EventBusTests).
[Collection("Engine")]
public class EventTests
{
    private enum Ev
    {
        /// <summary>
        /// The value 7 is what the first test sends and removes by, standing for this member.
        /// </summary>
        Opened = 7,
    }

    [Fact]
    public void AnEnumAndItsNumberNameTheSameEvent()
    {
        IEventComponent events = new EventComponent();
        var got = new List<object>();
        object owner = new object();
        events.AddGlobleEventListener(owner, Ev.Opened, got.Add);

        events.SendGlobleEvent(7, "by number");
        events.SendGlobleEvent(Ev.Opened, "by name");
        // Removal by the number 7 drops the listener added under Ev.Opened, so "after remove"
        // reaches nobody.
        events.RemoveGlobleEventListener(owner, 7);
        events.SendGlobleEvent(Ev.Opened, "after remove");

        Assert.Equal(new object[] { "by number", "by name" }, got);
    }

    [Fact]
    public void AnOwnerListensOnceAndOthersKeepListening()
    {
        IEventComponent events = new EventComponent();
        var got = new List<string>();
        object a = new object(), b = new object();
        events.AddGlobleEventListener(a, "hp", o => got.Add("a1"));
        // Same owner and event again: the expected list has a2 but no a1, so this listener
        // replaces the first.
        events.AddGlobleEventListener(a, "hp", o => got.Add("a2"));
        events.AddGlobleEventListener(b, "hp", o => got.Add("b"));

        events.SendGlobleEvent("hp");
        // Only a's listener goes; b's stays, hence b twice.
        events.RemoveGlobleEventListener(a, "hp");
        events.SendGlobleEvent("hp");

        Assert.Equal(new[] { "a2", "b", "b" }, got);
    }

    [Fact]
    public void NumberedEventsReachTheirListeners()
    {
        HKEventSystem.getInstance().init();
        object seen = null;
        HKEventSystem.getInstance().addEventListener(1123, o => seen = o);
        HKEventSystem.getInstance().broadcastEvent(1123, "ruins");
        // No listener is on 1124, so seen keeps "ruins".
        HKEventSystem.getInstance().broadcastEvent(1124, "other");
        Assert.Equal("ruins", seen);
    }
}
