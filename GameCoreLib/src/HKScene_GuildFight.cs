using System;
using UnityEngine;

/// <summary>
/// State of the HKScene_GuildFight scene: it has no setup of its own, so loading ends as soon as it is
/// entered. Once the fight has begun (state 3) the scene's door is closed: IsDoorClosed tells it, and
/// the door object, when the scene has registered one, is shown.
/// </summary>
public class HKScene_GuildFight : HKSceneStateBaseModel
{
    /// <summary>The door object of the fight scene, when one has been set; shown when the door closes.</summary>
    public static GameObject Door;

    /// <summary>Whether the door has been closed since the scene was entered.</summary>
    public static bool IsDoorClosed { get; private set; }

    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        IsDoorClosed = false;
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }

    /// <summary>
    /// Closes the door of the fight scene (called when the fight begins).
    /// </summary>
    public static void CloseDoor()
    {
        IsDoorClosed = true;
        if (null != Door)
        {
            Door.SetActive(true);
        }
    }
}
