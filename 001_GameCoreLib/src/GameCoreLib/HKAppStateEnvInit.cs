using CatLib;
using ElnoDex;
using XLua;

namespace GameCoreLib
{
    //环境初始化
    [Hotfix]
    public class HKAppStateEnvInit : HKAppBaseState
    {
        /// <summary>
        /// Sets up the main scene entity the later states reach through App.Make&lt;MainScene&gt;()
        /// (its database, pool and skin mesh components), then moves on to the component init.
        /// </summary>
        public override void OnStateEnter(IState _rootState)
        {
            base.OnStateEnter(_rootState);
            if (!App.Has<MainScene>())
            {
                App.Instance<MainScene>(App.Make<IEntityFactory>().CreateEntity<MainScene>());
            }
            rootState.ChangeState(typeof(HKAppStateComponentInit).FullName);
        }
    }
}
