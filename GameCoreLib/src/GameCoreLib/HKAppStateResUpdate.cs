/*
 * On entering this state, it resets the loading progress to 0 with a global event. It then moves
 * the root state machine straight on to HKAppStateLocalDataInit, found by the type's full name.
 */
using CatLib;
using XLua;

using ElnoDex;
using UnityEngine.SceneManagement;

namespace GameCoreLib
{
    [Hotfix]
    public class HKAppStateResUpdate : HKAppBaseState
    {
        public override void OnStateEnter(IState _rootState)
        {
            base.OnStateEnter(_rootState);
            OpenLoadingWindow();
            App.Make<IEventComponent>().SendGlobleEvent("loading_update_progress", 0f);
            rootState.ChangeState(typeof(HKAppStateLocalDataInit).FullName);
        }

        void OpenLoadingWindow()
        {
        }
    }
}
