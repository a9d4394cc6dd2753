/*
 * Pools GameObject copies per source name. CreatePool makes or returns a group, and a group hands
 * out nothing until Run is called. Copies it makes are recorded in owners, which is how Recover
 * finds the group to put an object back into. GetPoolGroup accepts either a pool's name or an
 * alias set by SetAlias.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ElnoDex
{
    [HKSingletonTag]
    public class PoolManager : IPoolManager
    {
        private readonly Dictionary<string, PoolGroup> groups = new Dictionary<string, PoolGroup>();
        private readonly Dictionary<string, string> aliases = new Dictionary<string, string>();
        // Which group each object handed out belongs to.
        private readonly Dictionary<GameObject, PoolGroup> owners = new Dictionary<GameObject, PoolGroup>();

        /// <summary>
        /// One pool per source name: asking again for the same source gives the pool made first.
        /// </summary>
        public IPoolGroup CreatePool(GameObject _source)
        {
            if (null == _source)
            {
                return null;
            }
            PoolGroup group;
            // Pools are keyed by name, not by object, so a different source with the same name
            // gets the existing pool and its own source is ignored.
            if (!groups.TryGetValue(_source.name, out group))
            {
                group = new PoolGroup(this, _source);
                groups.Add(_source.name, group);
            }
            return group;
        }

        public IPoolGroup GetPoolGroup(string _poolName)
        {
            if (string.IsNullOrEmpty(_poolName))
            {
                return null;
            }
            string rawName;
            // An alias is looked up first, so an alias equal to a real pool name hides that pool.
            if (aliases.TryGetValue(_poolName, out rawName))
            {
                _poolName = rawName;
            }
            PoolGroup group;
            return groups.TryGetValue(_poolName, out group) ? group : null;
        }

        public void SetAlias(string _poolName, string _aliasName)
        {
            // A later alias with the same name replaces the earlier one; a null alias name throws.
            aliases[_aliasName] = _poolName;
        }

        /// <summary>
        /// Puts an object handed out by a pool back, hidden; another object is left alone.
        /// </summary>
        public void Recover(GameObject _go)
        {
            PoolGroup group;
            if (null != _go && owners.TryGetValue(_go, out group))
            {
                group.Put(_go);
            }
        }

        private class PoolGroup : IPoolGroup
        {
            private readonly PoolManager manager;
            private readonly GameObject source;
            private readonly Stack<GameObject> free = new Stack<GameObject>();
            private bool running;

            public PoolGroup(PoolManager _manager, GameObject _source)
            {
                manager = _manager;
                source = _source;
                RawDataName = _source.name;
            }

            public string RawDataName { get; private set; }

            public void Run()
            {
                running = true;
            }

            public GameObject GetFree()
            {
                if (!running)
                {
                    return null;
                }
                GameObject go = null;
                // Unity objects destroyed while pooled compare equal to null, so they are popped
                // and dropped here.
                while (free.Count > 0 && go == null)
                {
                    go = free.Pop();
                }
                if (go == null)
                {
                    go = Object.Instantiate(source);
                    // A pool's copies outlive scene loads, as the framework objects they belong to do.
                    Object.DontDestroyOnLoad(go);
                    // Resets the name that Instantiate gives the copy back to the source's name.
                    go.name = RawDataName;
                    manager.owners[go] = this;
                }
                // Both new and reused copies are shown here; for example, after Recover has hidden
                // a copy, the next GetFree pops and shows that same copy.
                go.SetActive(true);
                return go;
            }

            public void Put(GameObject _go)
            {
                // Putting the same object twice leaves only one copy of it on the stack.
                if (!free.Contains(_go))
                {
                    _go.SetActive(false);
                    free.Push(_go);
                }
            }
        }
    }
}
