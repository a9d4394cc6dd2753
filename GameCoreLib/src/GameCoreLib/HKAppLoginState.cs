/*
 * On entering this app state, the base state's enter runs first, then the login window is opened.
 */
using Assets.CymeRix.HKTest.test_drasanex.menu.loginWindow;

namespace GameCoreLib
{
    //登录流程
    public class HKAppLoginState : HKAppBaseState
    {
        public override void OnStateEnter(IState _rootState)
        {
            base.OnStateEnter(_rootState);
            HKLoginWindowManager.GetInstance().Open();
        }
    }
}
