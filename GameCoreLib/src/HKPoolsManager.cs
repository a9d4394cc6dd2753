/*
 * Keeps one HKGameObjectPool per prefab, keyed by the prefab's instance ID, and routes Take and
 * Recover to the right pool. Take creates the pool the first time it is used, and can first load
 * the prefab through HKResLoad when given a name and path. Recover reads the HKPoolTag stamped by
 * PrefabFactory to find the owning pool, and destroys objects that have no tag or no registered
 * pool. Pools can be cleared while staying registered, or cleared and unregistered singly, by Env,
 * or all at once.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKPoolsManager : HKSingletonMonoBehaviour<HKPoolsManager>
{
	//池子容器
	private readonly Dictionary<int, HKGameObjectPool> pools = new Dictionary<int, HKGameObjectPool>();


    /// <summary>
    /// 创建新池子
    /// </summary>
    /// <param name="_name">池子资源名称</param>
    /// <param name="_path">池子资源路径</param>
    /// <param name="_preLoadNumber">预加载数量</param>
    /// <param name="_maxNumber">最大数量</param>
    /// <returns></returns>
    public HKGameObjectPool CreatePool(string _name, string _path, Transform _parentTransform, int _preLoadNumber = 3, int _maxNumber = 5)
    {
        // An empty name or path returns null without loading anything.
        if (string.IsNullOrEmpty(_name) || string.IsNullOrEmpty(_path))
        {
            return null;
        }

        // If the asset is missing or not a GameObject, the as-cast yields null and the overload
        // below returns null.
        GameObject gameObject = HKResLoad.GetInstance().Load(_name, false, AssetBundleType.Prefab, _path, false) as GameObject;

        return CreatePool(gameObject,_parentTransform, _preLoadNumber, _maxNumber);

    }

    /// <summary>
    /// 创建新池子
    /// </summary>
    /// <param name="_rawGameobject"></param>
    /// <param name="_preLoadNumber"></param>
    /// <param name="_maxNumber"></param>
    /// <returns></returns>
    public HKGameObjectPool CreatePool(GameObject _rawGameobject, Transform _parentTransform, int _preLoadNumber = 3, int _maxNumber = 5)
    {
        if (null == _rawGameobject)
        {
            return null;
        }
        // This ID is the dictionary key and equals the poolId that PrefabFactory writes into each
        // clone's HKPoolTag; Recover relies on the two matching.
        int poolId = _rawGameobject.GetInstanceID();

        HKGameObjectPool gameObjectPool = null;
        // Get-or-create: an existing pool is returned as it is and the parent, preload and max
        // arguments are ignored, so the first call fixes them. For example, Take(p, null, 3, 5)
        // then Take(p, root, 10, 20) leaves the pool with a null parent and a cap of 5.
        if (!pools.TryGetValue(poolId, out gameObjectPool))
        {
            gameObjectPool = new HKGameObjectPool(_rawGameobject, _parentTransform, _preLoadNumber, _maxNumber);
            pools.Add(poolId, gameObjectPool);
        }


        return gameObjectPool;
    }


    /// <summary>
    /// 从池子中取出资源
    /// </summary>
    /// _rawGameObject为资源物体  切换场景不会消失的
    /// <param name="_parentTransform">父物体的 Transform</param>
    /// <param name="_preloadNumber"></param>
    /// <param name="_maxNumber"></param>
    /// <returns></returns>
    public GameObject Take(GameObject _rawGameObject, Transform _parentTransform = null, int _preloadNumber = 3, int _maxNumber = 5)
    {
        if (null == _rawGameObject)
        {
            return null;
        }

        // On first use this builds the pool, which preloads _preloadNumber objects before this
        // Take runs.
        HKGameObjectPool gameObjectPool = this.CreatePool(_rawGameObject,_parentTransform, _preloadNumber, _maxNumber);
        if (gameObjectPool == null)
        {
            HKDebug.Error("内存池创建失败" + _rawGameObject.name);
            return null;
        }
        return gameObjectPool.Take();
    }

    /// <summary>
    /// 取出池里面的对象
    /// </summary>
    /// <param name="_name"></param>
    /// <param name="_path"></param>
    /// <param name="_parentTransform"></param>
    /// <param name="_preloadNumber"></param>
    /// <param name="_maxNumber"></param>
    /// <returns></returns>
    public GameObject Take(string _name, string _path, Transform _parentTransform, int _preloadNumber = 3, int _maxNumber = 5)
    {
        HKGameObjectPool gameObjectPool = CreatePool(_name, _path, _parentTransform,_preloadNumber, _maxNumber);
        if(gameObjectPool == null)
        {
            // Reached when the name or path is empty or the asset did not load as a GameObject;
            // this is logged with Log, not Error as in the other Take.
            HKDebug.Log("内存池创建失败 = " + _path + "/" + _name);
            return null;
        }

        return gameObjectPool.Take();
    }


    /// <summary>
    /// 回收物体
    /// </summary>
    /// <param name="_gameObject"></param>
    /// <param name="_parentTransform">父物体的 Transform</param>
    public void Recover(GameObject _gameObject, Transform _parentTransform = null)
    {
        if (null == _gameObject)
        {
            return;
        }

        HKPoolTag poolTag = _gameObject.GetComponent<HKPoolTag>();
        // Objects without the tag were not made by PrefabFactory; Destroy removes them at the end
        // of the frame, unlike the DestroyImmediate used below.
        if (null == poolTag)
        {
            //不是用内存池创建出来的对象，直接销毁
            GameObject.Destroy(_gameObject);
            return;
        }
        else
        {
            int poolId = poolTag.poolId;
            HKGameObjectPool gameObjectPool = null;

            // Tagged objects whose pool is no longer registered, for example after ClearCache with
            // _delete, ClearPoolByEnv or DeleteAllPools, are destroyed at once.
            if (pools.TryGetValue(poolId, out gameObjectPool))
            {
                gameObjectPool.Restore(_gameObject);

                // An explicit _parentTransform wins, otherwise the factory's parent is used,
                // otherwise null moves the object to the scene root. For example, Recover(obj) on
                // a pool created with parent P puts obj back under P, while Recover(obj, Q) puts
                // it under Q.
                Transform trans = null;
                if (null != gameObjectPool.PrefabFactory && null != gameObjectPool.PrefabFactory.Parent)
                {
                    trans = gameObjectPool.PrefabFactory.Parent;
                }
                if (null != _parentTransform)
                {
                    trans = _parentTransform;
                }
                _gameObject.transform.parent = trans;
            }
            else
            {
                GameObject.DestroyImmediate(_gameObject);
            }
        }
    }


    /// <summary>
    /// 根据物体和id清除池
    /// </summary>
    /// <param name="_rawGameObject"></param>
    /// <param name="_delete"></param>
    public void ClearCache(GameObject _rawGameObject, bool _delete = false)
    {
        if (null == _rawGameObject)
        {
            return;
        }

        int poolId = _rawGameObject.GetInstanceID();
        this.ClearCache(poolId, _delete);
    }


    /// <summary>
    /// 根据池id清除池
    /// </summary>
    /// <param name="_poolId"></param>
    /// <param name="_delete"></param>
    public void ClearCache(int _poolId, bool _delete = false)
    {
        HKGameObjectPool gameObjectPool = null;
        if (pools.TryGetValue(_poolId, out gameObjectPool))
        {
            // Without _delete the pool stays registered with its original settings, so the next
            // Take for the same prefab reuses it.
            gameObjectPool.Clear();
            if (_delete)
            {
                pools.Remove(_poolId);
            }
        }
    }


    /// <summary>
    /// 根据池子类型清除内存池里面的物体
    /// </summary>
    /// <param name="_env"></param>
    public void ClearPoolByEnv(PoolEnv _env)
    {
        // Keys are gathered first because removing from a Dictionary while enumerating it throws
        // InvalidOperationException.
        List<int> poolIds = new List<int>();
        foreach (KeyValuePair<int, HKGameObjectPool> kvp in pools)
        {
            if (kvp.Value != null && kvp.Value.Env == _env)
            {
                poolIds.Add(kvp.Key);
            }
        }

        for (int i = 0; i < poolIds.Count; ++i)
        {
            int poolId = poolIds[i];
            HKGameObjectPool gameObjectPool = null;
            if (pools.TryGetValue(poolId, out gameObjectPool))
            {
                gameObjectPool.Clear();
                // Unlike the default ClearCache, matching pools are also unregistered.
                pools.Remove(poolId);
            }
        }
    }


    /// <summary>
    /// 删除所有池子中的物体
    /// </summary>
    public void DeleteAllPools()
    {
        // Uses the same two-pass removal as ClearPoolByEnv, but for every non-null pool regardless
        // of Env.
        List<int> poolIds = new List<int>();
        foreach (KeyValuePair<int, HKGameObjectPool> kvp in pools)
        {
            if (kvp.Value != null)
            {
                poolIds.Add(kvp.Key);
            }
        }

        for (int i = 0; i < poolIds.Count; ++i)
        {
            int poolId = poolIds[i];
            HKGameObjectPool gameObjectPool = null;
            if (pools.TryGetValue(poolId, out gameObjectPool))
            {
                gameObjectPool.Clear();
                pools.Remove(poolId);
            }
        }
    }


    /// <summary>
    /// 根据pool环境获取内存池
    /// </summary>
    /// <param name="_env"></param>
    /// <returns></returns>
    public List<HKGameObjectPool> GetPoolsByEnv(PoolEnv _env)
    {
        // A new list is built on each call, so removing items from it leaves the registry
        // unchanged.
        List<HKGameObjectPool> retList = new List<HKGameObjectPool>();
        foreach (KeyValuePair<int, HKGameObjectPool> kvp in pools)
        {
            if (kvp.Value != null && kvp.Value.Env == _env)
            {
                retList.Add(kvp.Value);
            }
        }
        return retList;
    }

}
