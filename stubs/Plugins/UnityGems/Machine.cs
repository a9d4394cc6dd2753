// Stand-in for the UnityGems state machine: a machine holds one state at a time; setting another exits the old and enters the new.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract partial class Machine : IDisposable
{
    private readonly Func<IEnumerator, Coroutine> startCoroutine;
    private readonly Func<Animator> getAnimator;

    protected Machine(Transform transform, Func<IEnumerator, Coroutine> startCoroutine, Func<Animator> getAnimator)
    {
        this.transform = transform;
        this.startCoroutine = startCoroutine;
        this.getAnimator = getAnimator;
    }

    public Transform transform { get; private set; }

    public Animator animator
    {
        get { return getAnimator != null ? getAnimator() : null; }
    }

    /// <summary>Calls queued to run on the machine's next tick.</summary>
    public List<Action> nextFunctions = new List<Action>();

    public Coroutine StartCoroutine(IEnumerator routine)
    {
        return startCoroutine(routine);
    }

    public abstract void Dispose();
}

public partial class Machine<T> : Machine where T : StateDefinition
{
    private T current;

    public Machine(Transform transform, Func<IEnumerator, Coroutine> startCoroutine, Func<Animator> getAnimator)
        : base(transform, startCoroutine, getAnimator)
    {
    }

    public T state
    {
        get { return current; }
        set
        {
            if (ReferenceEquals(current, value))
            {
                return;
            }
            var old = current;
            current = value;
            if (old != null)
            {
                old.Exit(this);
            }
            if (value != null)
            {
                value.Enter(this);
            }
        }
    }

    /// <summary>Exits the current state.</summary>
    public override void Dispose()
    {
        state = null;
        nextFunctions.Clear();
    }
}
