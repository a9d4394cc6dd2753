/*
 * Wraps a BaseObjectPool of GameObjects whose factory is a PrefabFactory built from one prefab and
 * parent, and forwards each pool operation to that base pool unchanged. Its only state of its own
 * is Env, a label that HKPoolsManager reads to clear or list pools by environment.
 */
using Com.Zallatia.Pool;
using Com.Zallatia.Pool.U3D;
using UnityEngine;



public class HKGameObjectPool : IObjectPool<GameObject>
{
    private readonly BaseObjectPool<GameObject> basePool;
    private readonly PrefabFactory prefabFactory;

    /// <summary>
    /// Starts as PoolEnv.Common; nothing in this class reads it, only HKPoolsManager does.
    /// </summary>
    private PoolEnv env = PoolEnv.Common;

    /// <summary>
    /// By default three objects are preloaded and a cap of five is passed to the base pool; each
    /// preload is one AddObject call, so a _preloadNumber of 0 or less preloads nothing.
    /// </summary>
    public HKGameObjectPool(GameObject _rawGameobject, Transform _parentTransform, int _preloadNumber = 3, int _maxNumber = 5)
    {
        //创建预设的对象放到里面

        if (null != _rawGameobject)
        {
            prefabFactory = new PrefabFactory(_rawGameobject, _parentTransform);
        }
        basePool = new BaseObjectPool<GameObject>(prefabFactory, _maxNumber);
        if (_preloadNumber > 0)
        {
            for (int i = 0; i < _preloadNumber; ++i)
            {
                this.AddObject();
            }
        }
    }

    public PrefabFactory PrefabFactory
    {
        get { return prefabFactory; }
    }


    //内存池环境
    public PoolEnv Env
    {
        get
        {
            return env;
        }
        set
        {
            env = value;
        }
    }


    /// <summary>
    /// 取出
    /// </summary>
    /// <returns></returns>
    public GameObject Take()
    {
        return basePool.Take();
    }


    /// <summary>
    ///  回收
    /// </summary>
    /// <param name="t"></param>
    public void Restore(GameObject t)
    {
        basePool.Restore(t);
    }

    public GameObject AddObject()
    {
        return basePool.AddObject();
    }

    public int IdleNum()
    {
        return basePool.IdleNum();
    }

    public int ActiveNum()
    {
        return basePool.ActiveNum();
    }

    public void Clear()
    {
        basePool.Clear();
    }
}
