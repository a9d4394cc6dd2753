/*
 * Builds an Animator with MecanimStates and plays an Idle state on the base layer. It then fires
 * an animation event whose handler queues a function on the machine current during the event; one
 * frame later, that function must run under the same machine.
 */
using System;
using UnityEngine;
using Xunit;

// The animator's states as state machines, one per layer (MecanimStates over MecanimEvents).
[Collection("Engine")]
public class MecanimStatesTests
{
    [Fact]
    public void AFunctionQueuedForTheNextTickRunsOnItUnderItsMachine()
    {
        GameObject go = new GameObject("mecanim");
        Animator animator = go.AddComponent<Animator>();
        MecanimStates states = go.AddComponent<MecanimStates>();
        MecanimState idle = new MecanimState();
        states["Base Layer.Idle"] = idle;
        animator.Play("Base Layer.Idle");
        // One frame lets the animator enter Idle before the event fires.
        PlayerLoop.Frame(0.1f);

        Machine queuedOn = null, ranOn = null;
        idle.eventFunctions["hit"].Add(arg =>
        {
            queuedOn = StateDefinition.machine;
            queuedOn.nextFunctions.Add(() => ranOn = StateDefinition.machine);
        });
        go.GetComponent<MecanimEvents>().AnimationEvent("hit");
        Assert.NotNull(queuedOn);

        PlayerLoop.Frame(0.1f);
        Assert.Same(queuedOn, ranOn);
        UnityEngine.Object.Destroy(go);
    }
}
