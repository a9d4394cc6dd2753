// Stand-in for the UnityGems state machine: watches the animator each frame, pushes mapped values into its parameters,
// and raises a tick, a state change per layer and the start of each transition.
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class MecanimEvents : MonoBehaviour
{
    public class AnimationPacket
    {
        public int layer;

        public int currentState;

        public int nextState;
    }

    public class Event
    {
        public string name;
    }

    public event Action<AnimationPacket> OnStateChanged;

    public event Action<Event> OnEvent;

    public event Action<AnimationPacket> OnAnimatorTick;

    public event Action<AnimationPacket> OnTransitionStarted;

    /// <summary>Per layer; a disabled layer's state changes are ignored by MecanimStates.</summary>
    public bool[] layerEnabled = new bool[0];

    private readonly Dictionary<Func<FloatDamping>, string> floatDampings = new Dictionary<Func<FloatDamping>, string>();
    private readonly Dictionary<Func<float>, string> floats = new Dictionary<Func<float>, string>();
    private readonly Dictionary<Func<bool>, string> bools = new Dictionary<Func<bool>, string>();
    private readonly Dictionary<Func<int>, string> ints = new Dictionary<Func<int>, string>();
    private readonly Dictionary<Func<Vector3>, string> vectors = new Dictionary<Func<Vector3>, string>();

    private Animator animator;
    private int[] lastStates = new int[0];
    private bool[] inTransition = new bool[0];

    /// <summary>The animator parameter this function's value goes to each frame (null: none).</summary>
    public string this[Func<FloatDamping> mapping]
    {
        get { return Get(floatDampings, mapping); }
        set { Set(floatDampings, mapping, value); }
    }

    public string this[Func<float> mapping]
    {
        get { return Get(floats, mapping); }
        set { Set(floats, mapping, value); }
    }

    public string this[Func<bool> mapping]
    {
        get { return Get(bools, mapping); }
        set { Set(bools, mapping, value); }
    }

    public string this[Func<int> mapping]
    {
        get { return Get(ints, mapping); }
        set { Set(ints, mapping, value); }
    }

    /// <summary>A Vector3 goes to three float parameters: the name followed by X, Y and Z.</summary>
    public string this[Func<Vector3> mapping]
    {
        get { return Get(vectors, mapping); }
        set { Set(vectors, mapping, value); }
    }

    /// <summary>Raises an animation event by name (an animation clip's event calls this).</summary>
    public void AnimationEvent(string name)
    {
        if (OnEvent != null)
        {
            OnEvent(new Event { name = name });
        }
    }

    private void Awake()
    {
        Bind();
    }

    private void Bind()
    {
        animator = GetComponentInChildren<Animator>();
        int layers = animator != null ? animator.layerCount : 0;
        if (layerEnabled.Length != layers)
        {
            layerEnabled = new bool[layers];
            for (int i = 0; i < layers; i++)
            {
                layerEnabled[i] = true;
            }
        }
        lastStates = new int[layers];
        inTransition = new bool[layers];
    }

    private void Update()
    {
        if (animator == null || lastStates.Length != animator.layerCount)
        {
            Bind();
            if (animator == null)
            {
                return;
            }
        }
        PushParameters();

        for (int layer = 0; layer < lastStates.Length; layer++)
        {
            int state = animator.GetCurrentAnimatorStateInfo(layer).nameHash;
            bool transition = animator.IsInTransition(layer);
            if (transition && !inTransition[layer] && OnTransitionStarted != null)
            {
                OnTransitionStarted(new AnimationPacket { layer = layer, currentState = state, nextState = animator.GetNextAnimatorStateInfo(layer).nameHash });
            }
            inTransition[layer] = transition;
            if (state != lastStates[layer])
            {
                var packet = new AnimationPacket { layer = layer, currentState = lastStates[layer], nextState = state };
                lastStates[layer] = state;
                if (OnStateChanged != null)
                {
                    OnStateChanged(packet);
                }
            }
        }

        if (OnAnimatorTick != null)
        {
            OnAnimatorTick(new AnimationPacket { layer = -1, currentState = lastStates.Length > 0 ? lastStates[0] : 0, nextState = lastStates.Length > 0 ? lastStates[0] : 0 });
        }
    }

    private void PushParameters()
    {
        foreach (var pair in floatDampings)
        {
            var fd = pair.Key();
            if (fd == null)
            {
                continue;
            }
            if (fd.damping > 0f)
            {
                animator.SetFloat(pair.Value, fd.value, fd.damping, Time.deltaTime);
            }
            else
            {
                animator.SetFloat(pair.Value, fd.value);
            }
        }
        foreach (var pair in floats)
        {
            animator.SetFloat(pair.Value, pair.Key());
        }
        foreach (var pair in bools)
        {
            animator.SetBool(pair.Value, pair.Key());
        }
        foreach (var pair in ints)
        {
            animator.SetInteger(pair.Value, pair.Key());
        }
        foreach (var pair in vectors)
        {
            var v = pair.Key();
            animator.SetFloat(pair.Value + "X", v.x);
            animator.SetFloat(pair.Value + "Y", v.y);
            animator.SetFloat(pair.Value + "Z", v.z);
        }
    }

    private static string Get<T>(Dictionary<T, string> map, T mapping)
    {
        string name;
        return map.TryGetValue(mapping, out name) ? name : null;
    }

    private static void Set<T>(Dictionary<T, string> map, T mapping, string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            map.Remove(mapping);
        }
        else
        {
            map[mapping] = name;
        }
    }
}
