/*
 * Creates entities from an object pool, keeps them in a registry keyed by Id, and ticks those that
 * implement IUpdate on each Update call. Each CreateEntity overload fetches an instance, passes
 * its arguments to Load, calls Init and registers it. RemoveEntity disposes, unregisters and
 * recycles the entity. Update and RemoveEntity share the updateIndex and updateMax fields, so a
 * removal during a pass does not skip or overrun a list entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ElnoDex;
using CatLib;

namespace ElnoDex
{
    [HKSingletonTag]
    public class EntityFactory : CatLib.IUpdate, IEntityFactory
    {
        //缓存实体
        private readonly Dictionary<long, IEntity> entities = new Dictionary<long, IEntity>();
        //需要在update里进行刷新的实体
        private readonly List<IUpdate> updateEntities = new List<IUpdate>();

        private IUpdate updateEntity;

        //当前tick遍历到的下标与本帧遍历的数量
        private int updateIndex = -1;
        private int updateMax = 0;

        public EntityFactory()
        {

        }

        public T CreateEntity<T>(string _aliasName = null) where T : IEntity
        {
            // The entity is returned even if registration is refused for a duplicate Id; in that
            // case the factory neither tracks nor ticks it.
            T entity = ObjectPool.Instance.Fetch<T>(_aliasName);
            entity.Load();
            entity.Init();
            AddEntityToQueue(entity);
            return entity;
        }

        public T CreateEntity<T, A>(A _a, string _aliasName = null) where T : class, IEntity
        {
            T entity = ObjectPool.Instance.Fetch<T>(_aliasName);
            entity.Load<A>(_a);
            entity.Init();
            AddEntityToQueue(entity);
            return entity;
        }

        public T CreateEntity<T, A, B>(A _a, B _b, string _aliasName = null) where T : class, IEntity
        {
            T entity = ObjectPool.Instance.Fetch<T>(_aliasName);
            entity.Load<A, B>(_a, _b);
            entity.Init();
            AddEntityToQueue(entity);
            return entity;
        }

        public T CreateEntity<T, A, B, C>(A _a, B _b, C _c, string _aliasName = null) where T : class, IEntity
        {
            T entity = ObjectPool.Instance.Fetch<T>(_aliasName);
            entity.Load<A, B, C>(_a, _b, _c);
            entity.Init();
            AddEntityToQueue(entity);
            return entity;
        }

        private void AddEntityToQueue(IEntity _entity)
        {
            if (_entity == null)
            {
                return;
            }

            // Ids must be unique. A second entity with a known Id is logged and kept out of both
            // collections.
            if (entities.ContainsKey(_entity.Id))
            {
                HKLogger.Error(this, "存在相同的entity id =" + _entity.Id);
                return;
            }

            entities.Add(_entity.Id, _entity);

            //如果有update方法，将其添加进入updateEntities
            if (_entity is IUpdate)
            {
                // The Contains check keeps an object from being ticked twice in one pass.
                if (!updateEntities.Contains((IUpdate)_entity))
                {
                    updateEntities.Add((IUpdate)_entity);
                }
            }
        }

        public void RemoveEntity(IEntity _entity)
        {
            if (_entity == null)
            {
                return;
            }

            _entity.Dispose();

            if (entities.ContainsKey(_entity.Id))
            {
                entities.Remove(_entity.Id);
            }

            if (_entity is IUpdate && updateEntities.Contains((IUpdate)_entity))
            {
                // These adjustments keep a running Update in step. If the loop is at index 2 and
                // index 1 is removed, updateIndex drops to 1. The increment then brings it back to
                // 2, which now holds the entity that was at 3, and updateMax shrinks so the loop
                // stops at the new end.
                int index = updateEntities.IndexOf((IUpdate)_entity);
                updateEntities.RemoveAt(index);
                if (index < updateMax)
                {
                    updateMax--;
                }
                if (index <= updateIndex)
                {
                    updateIndex--;
                }
            }

            ObjectPool.Instance.Recycle(_entity);
        }

        public void Update()
        {
            if (updateEntities.Count > 0)
            {
                // Entities added during this pass land past updateMax, so their first tick is on
                // the next Update.
                updateMax = updateEntities.Count;
                for (updateIndex = 0; updateIndex < updateMax; updateIndex++)
                {
                    updateEntity = updateEntities[updateIndex];
                    if (updateEntity == null)
                    {
                        continue;
                    }
                    updateEntity.Update();
                }
                // The values -1 and 0 mark that no pass is running, so removals made outside
                // Update leave the counters unchanged.
                updateIndex = -1;
                updateMax = 0;
            }
        }
    }
}
