/*
 * Builds small state machines from three states that append to one shared log, then checks what
 * the log and the state instances show. The tests assert the order of enter, update and exit
 * calls, and that a state's Enter may call ChangeState so that the machine moves on within that
 * same call. They also check that re-entering a state reuses its instance, and that an unknown
 * name or a duplicate name throws ArgumentException.
 */
using System.Collections.Generic;
using ElnoDex;
using GameCoreLib;
using Xunit;

// The app flow (HKAppMain) is a state machine built from states like these: ChangeState leaves
// the current state and enters the named one, Update ticks only the current state.
[Collection("Engine")]
public class AppFlowTests
{
    /// <summary>
    /// Every state instance writes to this static list, so it outlives each test; the tests that
    /// assert on it clear it first.
    /// </summary>
    private static readonly List<string> log = new List<string>();

    private class First : HKAppBaseState
    {
        public override void OnStateEnter(IState _rootState)
        {
            base.OnStateEnter(_rootState);
            log.Add("enter first");
        }

        public override void OnStateUpdate()
        {
            log.Add("update first");
        }

        public override void OnStateExit()
        {
            log.Add("exit first");
        }
    }

    // Like HKAppStateResUpdate: moves on from inside its own Enter.
    private class Passing : HKAppBaseState
    {
        public override void OnStateEnter(IState _rootState)
        {
            base.OnStateEnter(_rootState);
            log.Add("enter passing");
            // The change happens inside Enter, so within root.ChangeState("passing") the log gets
            // "exit passing" and then "enter last".
            rootState.ChangeState("last");
        }

        public override void OnStateExit()
        {
            log.Add("exit passing");
        }
    }

    private class Last : HKAppBaseState
    {
        public int entered;

        public override void OnStateEnter(IState _rootState)
        {
            base.OnStateEnter(_rootState);
            entered++;
            log.Add("enter last");
        }

        public override void OnStateUpdate()
        {
            log.Add("update last");
        }
    }

    private static IState Build()
    {
        // The lambdas capture the variable root, not its value, and they run only on a later
        // ChangeState, by which time Build has returned and root is set.
        IState root = null;
        root = new StateMachineFactory().CreateStateMachineBuilder()
            .State<First>("first")
                .Enter(s => s.OnStateEnter(root))
                .Update((s, f) => s.OnStateUpdate())
                .Exit(s => s.OnStateExit())
            .End()
            .State<Passing>("passing")
                .Enter(s => s.OnStateEnter(root))
                .Exit(s => s.OnStateExit())
            .End()
            .State<Last>("last")
                .Enter(s => s.OnStateEnter(root))
                .Update((s, f) => s.OnStateUpdate())
            .End().Build();
        return root;
    }

    [Fact]
    public void StatesRunInTurnAndAnEnterMayMoveOnAtOnce()
    {
        log.Clear();
        IState root = Build();

        // This Update logs nothing, since the expected log starts with "enter first": before the
        // first ChangeState no state is ticked.
        root.Update(0.1f);
        root.ChangeState("first");
        root.Update(0.1f);
        root.ChangeState("passing");
        // Passing has already given way to Last, so this tick logs "update last".
        root.Update(0.1f);

        Assert.Equal(new[]
        {
            "enter first", "update first", "exit first",
            "enter passing", "exit passing", "enter last", "update last",
        }, log);
    }

    [Fact]
    public void ReenteringAStateKeepsItsInstance()
    {
        log.Clear();
        Last last = null;
        IState root = null;
        root = new StateMachineFactory().CreateStateMachineBuilder()
            .State<First>("first").End()
            .State<Last>("last").Enter(s => { last = s; s.OnStateEnter(root); }).End()
            .Build();

        root.ChangeState("last");
        Last firstTime = last;
        root.ChangeState("first");
        root.ChangeState("last");

        Assert.Same(firstTime, last);
        // Each ChangeState("last") ran Enter on the same instance, so entered went 0 to 1 to 2.
        Assert.Equal(2, last.entered);
    }

    [Fact]
    public void UnknownStateIsRefused()
    {
        IState root = Build();
        // The second check throws while the name "a" is registered a second time, before Build is
        // ever called.
        Assert.Throws<System.ArgumentException>(() => root.ChangeState("nowhere"));
        Assert.Throws<System.ArgumentException>(() =>
            new StateMachineFactory().CreateStateMachineBuilder().State<First>("a").End().State<Last>("a"));
    }
}
