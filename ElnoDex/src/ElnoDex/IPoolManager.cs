using UnityEngine;

namespace ElnoDex
{
    /// <summary>
    /// Pools of GameObjects, one per source object, found by the source's name or an alias.
    /// </summary>
    public interface IPoolManager
    {
        IPoolGroup CreatePool(GameObject _source);
        IPoolGroup GetPoolGroup(string _poolName);
        void SetAlias(string _poolName, string _aliasName);
        void Recover(GameObject _go);
    }
}
