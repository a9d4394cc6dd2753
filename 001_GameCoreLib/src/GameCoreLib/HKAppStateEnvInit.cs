using ElnoDex;
using XLua;

namespace GameCoreLib
{
    //环境初始化
    [Hotfix]
    public class HKAppStateEnvInit : HKAppBaseState
    {
        /// <summary>
        /// The framework has registered its services and made the [HKSingletonTag] entities (MainScene)
        /// before the flow starts, so this state only moves on to the component init.
        /// </summary>
        public override void OnStateEnter(IState _rootState)
        {
            base.OnStateEnter(_rootState);
            HKLogger.Info(this, "环境初始化完成");
            rootState.ChangeState(typeof(HKAppStateComponentInit).FullName);
        }
    }
}
