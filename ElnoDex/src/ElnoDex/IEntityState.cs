namespace ElnoDex
{
    /// <summary>
    /// The hooks a state offers to the callbacks its machine was built with.
    /// </summary>
    public interface IEntityState
    {
        void OnStateEnter(IState _rootState);
        void OnStateUpdate();
        void OnStateExit();
        void OnStateEvent(string _eventName);
    }
}
