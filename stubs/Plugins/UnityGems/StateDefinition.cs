// Stand-in for the UnityGems state machine: a state's definition (what runs when it starts, each tick and when it ends, and its named functions).
using System;
using System.Collections;
using System.Collections.Generic;
using RadicalFramework;
using UnityEngine;

public partial class StateDefinition
{
    /// <summary>The machine whose state code is running now.</summary>
    public static Machine machine;

    /// <summary>The state whose code is running now.</summary>
    public static StateDefinition current;

    public int myLayer;

    protected Action startActions;
    protected Action updateFunctions;
    // Update functions added while the state runs; dropped when it ends.
    protected Action tempUpdateFunctions;
    protected Action exitActions;
    protected List<Func<IEnumerator>> stateFunctions = new List<Func<IEnumerator>>();
    protected List<Func<IEnumerator>> exitFunctions = new List<Func<IEnumerator>>();
    protected Dictionary<string, Action> otherFunctions = new Dictionary<string, Action>();
    protected DefaultDictionary<Type, Dictionary<string, Delegate>> otherParameterFunctions = new DefaultDictionary<Type, Dictionary<string, Delegate>>();

    private Machine owner;
    // Bumped on every exit, so coroutines of an earlier run stop.
    private int run;

    protected Animator animator
    {
        get
        {
            var m = owner ?? machine;
            return m != null ? m.animator : null;
        }
    }

    /// <summary>The function registered under this name, or null.</summary>
    public Action this[string functionName]
    {
        get
        {
            Action action;
            return otherFunctions.TryGetValue(functionName, out action) ? action : null;
        }
    }

    /// <summary>The function registered under this name for a parameter of type T, or null.</summary>
    public Action<T> GetAction<T>(string functionName)
    {
        Dictionary<string, Delegate> functions;
        Delegate function;
        if (otherParameterFunctions.TryGetValue(typeof(T), out functions) && functions.TryGetValue(functionName, out function))
        {
            return function as Action<T>;
        }
        return null;
    }

    /// <summary>One tick of the running state.</summary>
    public void DoTick()
    {
        current = this;
        if (updateFunctions != null)
        {
            updateFunctions();
        }
        if (tempUpdateFunctions != null)
        {
            tempUpdateFunctions();
        }
    }

    internal void Enter(Machine machine)
    {
        owner = machine;
        StateDefinition.machine = machine;
        current = this;
        tempUpdateFunctions = null;
        if (startActions != null)
        {
            startActions();
        }
        int thisRun = run;
        foreach (var function in stateFunctions)
        {
            machine.StartCoroutine(WhileRunning(function(), thisRun));
        }
    }

    internal void Exit(Machine machine)
    {
        run++;
        current = this;
        tempUpdateFunctions = null;
        if (exitActions != null)
        {
            exitActions();
        }
        foreach (var function in exitFunctions)
        {
            machine.StartCoroutine(function());
        }
        owner = null;
    }

    private IEnumerator WhileRunning(IEnumerator routine, int thisRun)
    {
        while (run == thisRun && routine.MoveNext())
        {
            yield return routine.Current;
        }
    }
}
