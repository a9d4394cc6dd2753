// Stand-in for the UnityGems state machine: runs a coroutine on the machine whose state code is running (StateDefinition.machine).
using System;
using System.Collections;
using UnityEngine;

public static partial class StateMachineExtensions
{
    public static Coroutine StartCoroutine(IEnumerator routine)
    {
        if (StateDefinition.machine == null)
        {
            throw new InvalidOperationException("No state machine is running state code.");
        }
        return StateDefinition.machine.StartCoroutine(routine);
    }
}
