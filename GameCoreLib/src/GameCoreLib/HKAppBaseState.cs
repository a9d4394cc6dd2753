
/*
 * Base app state whose enter hook stores the root state; its update, exit and event hooks are
 * empty for subclasses to override.
 */
namespace GameCoreLib
{
    public class HKAppBaseState : AbstractState, ElnoDex.IEntityState
    {
        protected IState rootState;

        public virtual void OnStateEnter(IState _rootState)
        {
            rootState = _rootState;
        }

        public virtual void OnStateUpdate()
        {
        }

        public virtual void OnStateExit()
        {
        }

        public virtual void OnStateEvent(string _eventName)
        {
        }
    }
}
