using System;

namespace ElnoDex
{
    public interface IStateMachineFactory
    {
        IStateMachineBuilder CreateStateMachineBuilder();
    }

    public interface IStateMachineBuilder
    {
        /// <summary>
        /// Adds a state of type T under _stateName; End() comes back to this builder.
        /// </summary>
        IStateBuilder<T> State<T>(string _stateName) where T : AbstractState, new();

        IState Build();
    }

    public interface IStateBuilder<T> where T : AbstractState
    {
        IStateBuilder<T> Enter(Action<T> _onEnter);
        IStateBuilder<T> Update(Action<T, float> _onUpdate);
        IStateBuilder<T> Exit(Action<T> _onExit);
        IStateMachineBuilder End();
    }
}
