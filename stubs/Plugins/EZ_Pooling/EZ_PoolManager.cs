// Stand-in for EZ Pooling: spawns copies of a prefab and takes them back, reusing despawned copies.
using System.Collections.Generic;
using UnityEngine;

namespace EZ_Pooling
{
    public static partial class EZ_PoolManager
    {
        private static readonly Dictionary<Transform, EZ_PrefabPool> pools = new Dictionary<Transform, EZ_PrefabPool>();
        private static readonly Dictionary<Transform, EZ_PrefabPool> owners = new Dictionary<Transform, EZ_PrefabPool>();

        public static Transform Spawn(Transform prefab, Vector3 position, Quaternion rotation)
        {
            EZ_PrefabPool pool;
            if (!pools.TryGetValue(prefab, out pool))
            {
                pool = new EZ_PrefabPool(prefab);
                pools[prefab] = pool;
            }
            var instance = pool.Spawn(position, rotation);
            owners[instance] = pool;
            return instance;
        }

        /// <summary>Hides the copy for reuse; an object no pool spawned is destroyed.</summary>
        public static void Despawn(Transform instance)
        {
            EZ_PrefabPool pool;
            if (instance == null)
            {
                return;
            }
            if (owners.TryGetValue(instance, out pool))
            {
                pool.Despawn(instance);
            }
            else
            {
                Object.Destroy(instance.gameObject);
            }
        }
    }

    public partial class EZ_PrefabPool
    {
        private readonly Transform prefab;
        private readonly Stack<Transform> despawned = new Stack<Transform>();

        public EZ_PrefabPool(Transform prefab)
        {
            this.prefab = prefab;
        }

        internal Transform Spawn(Vector3 position, Quaternion rotation)
        {
            Transform instance = null;
            // Copies destroyed by someone else while despawned are skipped.
            while (despawned.Count > 0 && instance == null)
            {
                instance = despawned.Pop();
            }
            if (instance == null)
            {
                instance = Object.Instantiate(prefab, position, rotation);
                instance.name = prefab.name;
            }
            else
            {
                instance.position = position;
                instance.rotation = rotation;
            }
            instance.gameObject.SetActive(true);
            return instance;
        }

        internal void Despawn(Transform instance)
        {
            if (!instance.gameObject.activeSelf)
            {
                return;
            }
            instance.gameObject.SetActive(false);
            despawned.Push(instance);
        }
    }
}
