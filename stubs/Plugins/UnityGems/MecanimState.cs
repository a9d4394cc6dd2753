// Stand-in for the UnityGems state machine: a state bound to an animator state (by its hashed "Layer.State" name),
// with events keyed by animation event name and calls for the animator's transitions in and out.
using System;
using System.Collections.Generic;
using RadicalFramework;

public partial class MecanimState : StateDefinition
{
    public string stateName;

    public string hkStateName;

    public int hkStateHash;

    /// <summary>Handlers of each animation event, by event name.</summary>
    public DefaultDictionary<string, List<Action<int>>> eventFunctions = new DefaultDictionary<string, List<Action<int>>>();

    /// <summary>Called with the next state's hash when the animator starts leaving this state.</summary>
    public Action<int> transitionOut;

    /// <summary>Called with the previous state's hash and this state's name when the animator starts entering it.</summary>
    public Action<int, string> transitionIn;

    public void DoTransitionOut(int nextState)
    {
        if (transitionOut != null)
        {
            transitionOut(nextState);
        }
    }

    public void DoTransitionIn(int previousState, string stateName)
    {
        if (transitionIn != null)
        {
            transitionIn(previousState, stateName);
        }
    }
}

/// <summary>Several animator states answered as one.</summary>
public partial class MecanimGroup : MecanimState
{
    public List<MecanimState> mecanims = new List<MecanimState>();
}
