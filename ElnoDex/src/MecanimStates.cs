/*
 * Runs one state machine per animator layer from the callbacks of the MecanimEvents component on
 * the same object. Definitions registered through the string indexer are stored by
 * Animator.StringToHash of their names. A state change puts the matching definition into that
 * layer's machine, a transition calls the old definition's exit and the new one's entry, and each
 * tick runs queued functions and then DoTick. Before each call into a machine, the static
 * StateDefinition.machine is pointed at that machine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RadicalFramework;

[RequireComponent(typeof(MecanimEvents))]
public class MecanimStates : MonoBehaviour
{
    MecanimEvents events;

    /// <summary>
    /// Static, so it is shared by all instances.
    /// </summary>
    public static DefaultDictionary<int, string> stateLookup = new DefaultDictionary<int, string>();
    public Animator animator { get; private set; }

    public static string GetStateName(int hash) {
        var n = stateLookup[hash];
        return string.IsNullOrEmpty(n) ? "<Untracked>" : n;
    }

    /// <summary>
    /// Keyed by state-name hash and read with the hashes the event packets carry.
    /// </summary>
    private Index<int, MecanimState> definitions = new Index<int, MecanimState>();
    private List<Machine<MecanimState>> layerMachines = new List<Machine<MecanimState>>();
    private Dictionary<string, int> layerNumbers = new Dictionary<string, int>();

    protected void Awake() {
        events = GetComponent<MecanimEvents>();
        animator = GetComponentInChildren<Animator>();
        events.OnStateChanged += HandleStateChange;
        events.OnEvent += HandleOnEvent;
        events.OnAnimatorTick += HandleOnAnimatorTick;
        events.OnTransitionStarted += HandleTransition;

        // With no Animator on this object or its children, animator is null and reading layerCount
        // throws.
        for (int i = 0; i < animator.layerCount; i++) {
            layerMachines.Add(new Machine<MecanimState>(transform, StartCoroutine, () => animator));
            // Machine index equals layer index, so packet.layer selects the machine directly; if a
            // layer name repeats, the last index wins.
            layerNumbers[animator.GetLayerName(i)] = i;
        }
    }

    /// <summary>
    /// Each machine's queued nextFunctions are copied into the shared nextTimeCall buffer and run
    /// under that machine just before its state ticks. They are copied before Clear so the queue
    /// can be emptied without losing them. More than 1000 queued throws in CopyTo.
    /// </summary>
    void HandleOnAnimatorTick(MecanimEvents.AnimationPacket obj) {
    for (int i = 0, count = layerMachines.Count; i < count; i++) {
        var m = layerMachines[i];
        StateDefinition.machine = m;
        // A machine with no state is skipped, so its queued functions wait until a state change
        // gives it one.
        if (m.state != null) {
            m.nextFunctions.CopyTo(nextTimeCall);
            numberToCall = m.nextFunctions.Count;
            if (numberToCall > 0)
                m.nextFunctions.Clear();
            CallFunctions(nextTimeCall, numberToCall);
            m.state.DoTick();
        }
    }
}

/// <summary>
/// Each layer whose machine has a state gets the event, so one animation event can run handlers on
/// several layers.
/// </summary>
void HandleOnEvent(MecanimEvents.Event obj) {
    for (int i = 0, count = layerMachines.Count; i < count; i++) {
        var m = layerMachines[i];
        StateDefinition.machine = m;
        if (m.state != null) {
            var fns = m.state.eventFunctions[obj.name];
            CallFunctions(fns);
        }
    }
}

    /// <summary>
    /// Shared by all machines. Slots past numberToCall may still hold stale actions, but they are
    /// never run.
    /// </summary>
    Action[] nextTimeCall = new Action[1000];
    Machine machine;
    int numberToCall;

    /// <summary>
    /// Layers without a state, or without a function of this name and type, are passed over
    /// silently, so one call may reach no layer or several.
    /// </summary>
    public void Call<T>(string functionName, T parameter) {
        foreach (var m in layerMachines) {
            machine = m;
            StateDefinition.machine = m;
            if (m.state != null) {
                var fn = m.state.GetAction<T>(functionName);
                if (fn != null)
                    fn(parameter);
            }
        }
    }

    public void Call(string functionName) {
        foreach (var m in layerMachines) {
            machine = m;
            StateDefinition.machine = m;
            if (m.state != null) {
                var fn = m.state[functionName];
                if (fn != null)
                    fn();
            }
        }
    }

    internal void CallFunctions(Action[] actions, int count) {
        for (int i = 0; i < count; i++)
            actions[i]();
    }

    internal void CallFunctions(List<Action<int>> fns) {
        for (int i = 0, count = fns.Count; i < count; i++)
            fns[i](-1);
    }

    /// <summary>
    /// Removes the same four handlers that Awake added, so the events component stops calling into
    /// this destroyed object.
    /// </summary>
    void OnDestroy() {
        events.OnStateChanged -= HandleStateChange;
        events.OnEvent -= HandleOnEvent;
        events.OnAnimatorTick -= HandleOnAnimatorTick;
        events.OnTransitionStarted -= HandleTransition;
        foreach (var m in layerMachines) {
            StateDefinition.machine = m;
            m.Dispose();
        }
    }

    public string this[Func<FloatDamping> mapping] {
        get { return events[mapping]; }
        set { events[mapping] = value; }
    }
    public string this[Func<float> mapping] {
        get { return events[mapping]; }
        set { events[mapping] = value; }
    }
    public string this[Func<bool> mapping] {
        get { return events[mapping]; }
        set { events[mapping] = value; }
    }
    public string this[Func<int> mapping] {
        get { return events[mapping]; }
        set { events[mapping] = value; }
    }
    public string this[Func<Vector3> mapping] {
        get { return events[mapping]; }
        set { events[mapping] = value; }
    }

    /// <summary>
    /// Getter: the last two period-separated parts form the hashed name and the first part names
    /// the layer, so "Base.Locomotion.Run" hashes "Locomotion.Run" on layer "Base". A name without
    /// a period throws IndexOutOfRangeException. Only the several-name path sets stateName and
    /// fills stateLookup.
    /// </summary>
    public MecanimState this[params string[] names] {
        get {
            MecanimState def = null;
            if (names.Length > 1) {
                var group = new MecanimGroup();
                foreach (var n in names) {
                    var s = n.Split('.');
                    var sn = s[s.Length - 2] + "." + s[s.Length - 1];
                    var hash = Animator.StringToHash(sn);
                    stateLookup[hash] = sn;
                    def = definitions[hash];
                    def.hkStateName = sn;
                    def.hkStateHash = hash;

                    var layer = s[0];
                    if (!layerNumbers.ContainsKey(layer))
                        throw new Exception("Could not find layer '" + layer + "'");

                    def.myLayer = layerNumbers[layer];
                    def.stateName = sn;

                    group.mecanims.Add(def);
                }
                return group;
            } else {
                var s = names[0].Split('.');
                var sn = s[s.Length - 2] + "." + s[s.Length - 1];
                var hash = Animator.StringToHash(sn);
                def = definitions[hash];
                def.hkStateName = sn;
                def.hkStateHash = hash;
                var layer = s[0];
                if (!layerNumbers.ContainsKey(layer))
                    throw new Exception("Could not find layer '" + layer + "'");

                def.myLayer = layerNumbers[layer];
                return def;
            }
        }
        // Setter: the layer comes from the first name only, and an unknown layer throws
        // KeyNotFoundException. Each whole name is hashed without shortening, and the one value is
        // stored once per name, keeping the last name in hkStateName.
        set {
            if (!names.All(n => n.Contains(".")))
                throw new Exception("Name must contain the layer name, followed by a period and the state name");
            value.myLayer = layerNumbers[names[0].Split('.')[0]];

            foreach (var n in names) {
                value.hkStateName = n;
                value.hkStateHash = Animator.StringToHash(n);
                definitions[Animator.StringToHash(n)] = value;
            }
        }
    }

    /// <summary>
    /// Exit and entry sit in separate try blocks, so a throw in DoTransitionOut is logged and
    /// DoTransitionIn still runs.
    /// </summary>
    void HandleTransition(MecanimEvents.AnimationPacket packet) {
        var d = definitions[packet.currentState];

        try {
            d.DoTransitionOut(packet.nextState);
        } catch (Exception e) {
            Debug.LogException(e);
        }

        try {
            d = definitions[packet.nextState];
            d.DoTransitionIn(packet.currentState, d.stateName);
        } catch (Exception e) {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// A layer disabled in the events component ignores state changes, and a null lookup leaves the
    /// previous state in place.
    /// </summary>
    void HandleStateChange(MecanimEvents.AnimationPacket packet) {
        if (!events.layerEnabled[packet.layer])
            return;
        var d = definitions[packet.nextState];
        var m = layerMachines[packet.layer];
        StateDefinition.machine = m;
        if (d != null) {
            m.state = d;
        }
    }

    private Animator ha() {
        return animator;
    }
}
