using System;
using System.Collections.Generic;
using System.Threading;
using CatLib;

namespace ElnoDex
{
    /// <summary>
    /// Base entity. Init first runs FirstRegisterComponents; when it calls back, RegisterComponents
    /// and RegisterSystem run and every component added so far is started (OnStart) in the order
    /// added. A component added after that starts at once.
    /// </summary>
    public abstract class AEntity : IEntity
    {
        private static long lastId;

        private readonly List<AComponent> components = new List<AComponent>();
        private bool started;

        protected AEntity()
        {
            Id = Interlocked.Increment(ref lastId);
        }

        public long Id { get; private set; }

        public virtual void Load()
        {
        }

        public virtual void Load<A>(A _a)
        {
        }

        public virtual void Load<A, B>(A _a, B _b)
        {
        }

        public virtual void Load<A, B, C>(A _a, B _b, C _c)
        {
        }

        public virtual void Init()
        {
            FirstRegisterComponents(() =>
            {
                RegisterComponents();
                RegisterSystem();
                started = true;
                for (int i = 0; i < components.Count; i++)
                {
                    components[i].Start();
                }
            });
        }

        /// <summary>
        /// Adds what the other components need first (e.g. the entity's GameObject); calls
        /// _complete when that is done.
        /// </summary>
        protected virtual void FirstRegisterComponents(Action _complete)
        {
            if (null != _complete)
            {
                _complete();
            }
        }

        public abstract void RegisterComponents();

        public abstract void RegisterSystem();

        /// <summary>
        /// Makes T through the container (an interface gives the class bound to it) and loads it.
        /// </summary>
        public T AddComponent<T>() where T : class
        {
            T component = App.Make<T>();
            AComponent baseComponent = Attach(component);
            if (null != baseComponent)
            {
                baseComponent.Load();
                StartIfRunning(baseComponent);
            }
            return component;
        }

        public T AddComponent<T, A>(A _a) where T : class
        {
            T component = App.Make<T>();
            AComponent baseComponent = Attach(component);
            if (null != baseComponent)
            {
                baseComponent.Load<A>(_a);
                StartIfRunning(baseComponent);
            }
            return component;
        }

        /// <summary>
        /// The first component added that is a T, or null.
        /// </summary>
        public T GetComponent<T>() where T : class
        {
            for (int i = 0; i < components.Count; i++)
            {
                T component = components[i] as T;
                if (null != component)
                {
                    return component;
                }
            }
            return null;
        }

        /// <summary>
        /// Disposes the components and forgets them, so a recycled entity starts empty. The id is
        /// kept.
        /// </summary>
        public virtual void Dispose()
        {
            for (int i = 0; i < components.Count; i++)
            {
                components[i].Dispose();
            }
            components.Clear();
            started = false;
        }

        private AComponent Attach(object _component)
        {
            AComponent baseComponent = _component as AComponent;
            if (null == baseComponent)
            {
                HKLogger.Error(this, "not a component: " + (_component == null ? "null" : _component.GetType().Name));
                return null;
            }
            baseComponent.Entity = this;
            components.Add(baseComponent);
            return baseComponent;
        }

        private void StartIfRunning(AComponent _component)
        {
            if (started)
            {
                _component.Start();
            }
        }
    }
}
