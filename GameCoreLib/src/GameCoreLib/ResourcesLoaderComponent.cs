/*
 * Loads named resources as prefabs through HKResLoad, passes the result to a callback, and
 * destroys objects on request. Whether HKResLoad is asked for an instance comes from the bool
 * given to Load.
 */
using ElnoDex;
using System;
using UnityEngine;
using XLua;

namespace GameCoreLib
{
    [Hotfix]
    public class ResourcesLoaderComponent : AComponent, IResourcesLoader
    {
        bool isInstnace = false;
        public override void Load<A>(A _a)
        {
            base.Load<A>(_a);
            // An argument that is not a bool leaves the flag false.
            if(_a is bool)
            {
                isInstnace = System.Convert.ToBoolean(_a);
            }
            HKLogger.Debug(this, "resources loader is loaded");

            
        }

        /// <summary>
        /// 对指定对象引用的资源进行加载，加载成功后调用完成回调
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="_resName"></param>
        /// <param name="_loadCompleteEvent"></param>
        public void LoadRes<T>(string _resName, Action<T> _loadCompleteEvent) where T : UnityEngine.Object
        {
            if (string.IsNullOrEmpty(_resName))
            {
                // No callback is made for an empty name.
                HKLogger.Error(this, "资源Load失败，资源名字为空");
                return;
            }

            UnityEngine.Object _obj = HKResLoad.GetInstance().Load(_resName, isInstnace, AssetBundleType.Prefab);
            if (null != _obj)
            {
                // The callback runs before LoadRes returns. A loaded object that is not a T gets
                // no callback, while a failed load calls back with null.
                if (_obj is T && null != _loadCompleteEvent)
                {
                    _loadCompleteEvent((T)_obj);
                }
            }
            else
            {
                if (null != _loadCompleteEvent)
                    _loadCompleteEvent(null);
            }
        }

        public void UnloadRes(UnityEngine.Object _obj)
        {
            if (null == _obj)
            {
                return;
            }
            // Unity delays the actual destruction until the end of the current frame.
            UnityEngine.Object.Destroy(_obj);
        }
    }
}
