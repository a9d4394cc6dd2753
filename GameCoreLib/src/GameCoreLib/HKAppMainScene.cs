/*
 * Declares a singleton-tagged entity that registers the scene check, global properties, scene
 * loading, database and global pool components. It adds no systems, and its Load runs only the
 * base behaviour.
 */
namespace GameCoreLib
{
    using CatLib;
    using ElnoDex;
    
    [HKSingletonTag]
    public class HKAppMainScene : AEntity
    {
        /// <summary>
        /// Components are added in the order of these calls.
        /// </summary>
        public override void RegisterComponents()
        {
            // 场景验证组件
            this.AddComponent<AppSceneCheckComponent>();
            // 属性管理组件
            this.AddComponent<AppGloblePropertiesComponent>();
            // 读取场景组件
            this.AddComponent<AppLoadSceneComponent>();
            // 数据库组件
            this.AddComponent<AppDBSqlComponent>();
            // 全局池管理组件
            this.AddComponent<AppGloblePool>();
        }

        public override void RegisterSystem()
        {
        }

        public override void Load()
        {
            // 自身基类的Load处理
            base.Load();
        }
    }
}
