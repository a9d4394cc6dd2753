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
        /// before the flow starts, so this state makes the channel SDK's listener and moves on to the
        /// component init.
        /// </summary>
        public override void OnStateEnter(IState _rootState)
        {
            base.OnStateEnter(_rootState);
            // The channel SDK's listener (AndroidListenerSwitch) is there from the start: it starts the
            // SDK, whose init and login set what the pay requests send.
            HKSingletonMonoBehaviour<AndroidListenerSwitch>.GetInstance();
            HKLogger.Info(this, "环境初始化完成");
            rootState.ChangeState(typeof(HKAppStateComponentInit).FullName);
        }
    }
}
