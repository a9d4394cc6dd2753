/*
 * Wraps a pool manager taken from the CatLib container so that game code can create object pools,
 * find them by name or alias, take free instances and hand them back. The manager is resolved in
 * OnStart, so the methods that check it return null or do nothing until OnStart has run. Creating
 * a pool from a resource name goes through several steps: the name is mapped to a Resources path
 * by the resource mapping component, the prefab is loaded, and a pool is built and run for it.
 * GetFree can build that pool on demand the first time a name is requested.
 */
namespace GameCoreLib
{
    using CatLib;
    using ElnoDex;
    using UnityEngine;

    public class AppGloblePool : AComponent
    {
        // IPoolManager的池管理器适配器
        private IPoolManager globlePoolManager;

        public override void OnStart()
        {
            base.OnStart();
            if (globlePoolManager == null)
            {
                // The manager is resolved only while the field is null, so calling OnStart again
                // keeps the existing manager.
                globlePoolManager = App.Make<IPoolManager>();
            }
        }

        /// <summary>
        /// 创建一个资源的池
        /// </summary>
        /// <param name="_sourceName"></param>
        /// <returns></returns>
        public IPoolGroup CreatePool(string _sourceName)
        {
            // 先在映射表中查找改资源的实际路径
            string sourcePath = App.Make<MainScene>().GetComponent<AppResMappingComponent>().GetFilePath(_sourceName, FilePathType.ResourcesPath);
            // 获取资源
            GameObject sourceGo = HKResLoad.GetInstance().Load(sourcePath) as GameObject;
            // This stays null when the prefab fails to load, so callers must check the result.
            IPoolGroup poolGroup = null;
            if (null != sourceGo)
            {
                // 如果存在的话，则创建一个类型池
                poolGroup = globlePoolManager.CreatePool(sourceGo);
                // Both CreatePool overloads call Run on a new pool before returning it.
                poolGroup.Run();
            }
            else
            {
                HKLogger.Error(this, "源数据加载失败");
            }

            return poolGroup;
        }

        /// <summary>
        /// 直接根据游戏体创建对象池
        /// </summary>
        /// <param name="_sourceGameobject"></param>
        /// <param name="_aliasName"></param>
        /// <returns></returns>
        public IPoolGroup CreatePool(GameObject _sourceGameobject, string _aliasName = null)
        {
            if (globlePoolManager != null)
            {
                IPoolGroup poolGroup = globlePoolManager.CreatePool(_sourceGameobject);
                if (poolGroup != null)
                {
                    //如果存在别名，则赋值
                    if (!string.IsNullOrEmpty(_aliasName))
                    {
                        // The alias is bound to the pool's RawDataName. A null or empty alias
                        // skips binding, and the pool is still run and returned.
                        globlePoolManager.SetAlias(poolGroup.RawDataName, _aliasName);
                    }

                    poolGroup.Run();
                    return poolGroup;
                }
            }

            return null;
        }

        public IPoolGroup GetPool(string _poolName)
        {
            // A null or empty name returns null without asking the manager.
            if (string.IsNullOrEmpty(_poolName))
            {
                return null;
            }

            if (globlePoolManager != null)
            {
                return globlePoolManager.GetPoolGroup(_poolName);
            }

            return null;
        }

        /// <summary>
        /// 给已经创建的对象池绑定别名
        /// </summary>
        /// <param name="_poolName"></param>
        /// <param name="_aliasName"></param>
        public void SetAliasName(string _poolName, string _aliasName)
        {
            // Both names are required. If either is missing, the error is logged and nothing is
            // bound.
            if (string.IsNullOrEmpty(_poolName) || string.IsNullOrEmpty(_aliasName))
            {
                HKLogger.Error(this, "Pool别名绑定失败");
                return;
            }
            if (globlePoolManager != null)
            {
                globlePoolManager.SetAlias(_poolName,_aliasName);
            }
        }

        /// <summary>
        /// 根据名字获取GameObject
        /// </summary>
        /// <param name="_sourceName"></param>
        /// <param name="_isCreate"></param>
        /// <returns></returns>
        public GameObject GetFree(string _sourceName, bool _isCreate = false)
        {
            if (string.IsNullOrEmpty(_sourceName))
            {
                HKLogger.Error(this, "soruce name is null !!!");
                return null;
            }

            if (globlePoolManager != null)
            {
                // When _isCreate is false, a missing pool is not created and the call ends at the
                // error log below.
                IPoolGroup poolGroup = globlePoolManager.GetPoolGroup(_sourceName);

                if (null == poolGroup)
                {
                    // 根据参数判断是否重新创建一个池
                    if(_isCreate)
                    {
                        // This calls the name-based overload, so _sourceName is first mapped to a
                        // Resources path before anything is loaded.
                        poolGroup = CreatePool(_sourceName);
                    }
                }

                if (null != poolGroup)
                {
                    return poolGroup.GetFree();
                }
            }
            // Reached in three cases: the manager is unset, no pool exists and none was requested,
            // or pool creation failed. Each case logs the same message and returns null.
            HKLogger.Error(this, "资源加载失败 = " + _sourceName);

            return null;
        }


        public void ReleaseGameObject(GameObject _go)
        {
            if (null == _go)
            {
                return;
            }

            if (globlePoolManager != null)
            {
                // Null objects are ignored. Any other object goes back through the manager's
                // Recover.
                globlePoolManager.Recover(_go);
            }
        }
    }
}
