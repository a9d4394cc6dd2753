using System;
using System.Collections.Generic;
using CatLib;

namespace ElnoDex
{
    /// <summary>
    /// Base component of an entity: loaded when added, started (OnStart) once its entity runs,
    /// disposed with it.
    /// </summary>
    public abstract class AComponent
    {
        private readonly List<object> eventNames = new List<object>();
        private bool isStarted;

        public IEntity Entity { get; internal set; }

        public virtual void Load()
        {
        }

        public virtual void Load<A>(A _a)
        {
        }

        public virtual void OnStart()
        {
        }

        /// <summary>
        /// Stops listening to the events taken with OnEvent.
        /// </summary>
        public virtual void Dispose()
        {
            if (eventNames.Count > 0)
            {
                IEventComponent events = App.Make<IEventComponent>();
                for (int i = 0; i < eventNames.Count; i++)
                {
                    events.RemoveGlobleEventListener(this, eventNames[i]);
                }
                eventNames.Clear();
            }
            isStarted = false;
        }

        /// <summary>
        /// A sibling component of the same entity.
        /// </summary>
        public T GetComponent<T>() where T : class
        {
            return null == Entity ? null : Entity.GetComponent<T>();
        }

        /// <summary>
        /// Listens to a global event until this component is disposed.
        /// </summary>
        public void OnEvent(object _eventName, Action<object> _callback)
        {
            App.Make<IEventComponent>().AddGlobleEventListener(this, _eventName, _callback);
            eventNames.Add(_eventName);
        }

        internal void Start()
        {
            if (!isStarted)
            {
                isStarted = true;
                OnStart();
            }
        }
    }
}
