/*
 * Builds string-named state machines. A builder makes one state object per name, plus one entry
 * holding its Enter, Update and Exit callbacks, each bound to that object. Build copies the name
 * table into a machine, which runs the current entry's Update and swaps entries on ChangeState.
 */
using System;
using System.Collections.Generic;

namespace ElnoDex
{
    [HKSingletonTag]
    public class StateMachineFactory : IStateMachineFactory
    {
        public IStateMachineBuilder CreateStateMachineBuilder()
        {
            return new StateMachineBuilder();
        }

        private class StateEntry
        {
            public AbstractState Instance;
            public Action OnEnter;
            public Action<float> OnUpdate;
            public Action OnExit;
        }

        private class StateMachineBuilder : IStateMachineBuilder
        {
            private readonly Dictionary<string, StateEntry> states = new Dictionary<string, StateEntry>();

            public IStateBuilder<T> State<T>(string _stateName) where T : AbstractState, new()
            {
                if (string.IsNullOrEmpty(_stateName))
                {
                    throw new ArgumentException("a state needs a name");
                }
                // Names are unique per builder; an empty or repeated name throws before any state
                // object is made.
                if (states.ContainsKey(_stateName))
                {
                    throw new ArgumentException("state already added: " + _stateName);
                }
                T instance = new T();
                StateEntry entry = new StateEntry { Instance = instance };
                states.Add(_stateName, entry);
                // The entry is shared with the builder, so callbacks set through this StateBuilder
                // after Build still change machines already built.
                return new StateBuilder<T>(this, instance, entry);
            }

            public IState Build()
            {
                // Copies the table, so states added later are not in this machine; the entries and
                // state objects are shared by every machine built from this builder.
                return new StateMachine(new Dictionary<string, StateEntry>(states));
            }
        }

        private class StateBuilder<T> : IStateBuilder<T> where T : AbstractState
        {
            private readonly StateMachineBuilder owner;
            private readonly T instance;
            private readonly StateEntry entry;

            public StateBuilder(StateMachineBuilder _owner, T _instance, StateEntry _entry)
            {
                owner = _owner;
                instance = _instance;
                entry = _entry;
            }

            public IStateBuilder<T> Enter(Action<T> _onEnter)
            {
                // A null callback clears the one set before, and each setter replaces rather than
                // adds.
                entry.OnEnter = null == _onEnter ? null : (Action)(() => _onEnter(instance));
                return this;
            }

            public IStateBuilder<T> Update(Action<T, float> _onUpdate)
            {
                entry.OnUpdate = null == _onUpdate ? null : (Action<float>)(_f => _onUpdate(instance, _f));
                return this;
            }

            public IStateBuilder<T> Exit(Action<T> _onExit)
            {
                entry.OnExit = null == _onExit ? null : (Action)(() => _onExit(instance));
                return this;
            }

            public IStateMachineBuilder End()
            {
                return owner;
            }
        }

        /// <summary>
        /// No state is current until the first ChangeState. The new state is current before its
        /// Enter runs, so an Enter may change state again at once.
        /// </summary>
        private class StateMachine : IState
        {
            private readonly Dictionary<string, StateEntry> states;
            private StateEntry current;

            public StateMachine(Dictionary<string, StateEntry> _states)
            {
                states = _states;
            }

            public void Update(float _deltaTime)
            {
                if (null != current && null != current.OnUpdate)
                {
                    // A state without an Update callback does nothing here.
                    current.OnUpdate(_deltaTime);
                }
            }

            public void ChangeState(string _stateName)
            {
                StateEntry next;
                if (null == _stateName || !states.TryGetValue(_stateName, out next))
                {
                    throw new ArgumentException("no such state: " + _stateName);
                }
                // Changing to the state that is already current still runs its Exit and then its
                // Enter.
                StateEntry previous = current;
                // current is null while Exit runs, so an Update call at that point does nothing;
                // if Exit throws, the machine is left with no state.
                current = null;
                if (null != previous && null != previous.OnExit)
                {
                    previous.OnExit();
                }
                // For example, with Idle current, ChangeState("Run") runs Idle's Exit, makes Run
                // current, writes the log line, then runs Run's Enter.
                current = next;
                HKLogger.Info(this, "enter " + _stateName);
                if (null != next.OnEnter)
                {
                    next.OnEnter();
                }
            }
        }
    }
}
