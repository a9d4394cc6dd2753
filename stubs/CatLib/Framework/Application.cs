// Stand-in for CatLib: the application. It holds the providers, ticks the shared IUpdate services and carries the events.
using System;
using System.Collections.Generic;

namespace CatLib.Framework
{
    /// <summary>
    /// Start: <c>var app = new Application();</c> (it becomes App.Handler), <c>app.Register(provider)</c>
    /// for each provider, <c>app.Init()</c>, then <c>app.Update()</c> once a frame.
    /// </summary>
    public partial class Application : Container
    {
        private readonly List<IServiceProvider> providers = new List<IServiceProvider>();
        private readonly HashSet<Type> providerTypes = new HashSet<Type>();
        private readonly List<IUpdate> updates = new List<IUpdate>();
        private readonly Dictionary<object, List<Action<object>>> listeners = new Dictionary<object, List<Action<object>>>();

        public Application()
        {
            App.Handler = this;
            Instance(Normalize(typeof(Application)), this);
        }

        public bool IsInited { get; private set; }

        /// <summary>
        /// Registers a provider once per provider type (a provider that stands in for another is
        /// counted under the type it names). Register runs now; Init runs in Init, or now if the
        /// application is already inited.
        /// </summary>
        public void Register(IServiceProvider provider)
        {
            var typed = provider as IServiceProviderType;
            var type = typed != null ? typed.BaseType : provider.GetType();
            if (!providerTypes.Add(type))
            {
                throw new InvalidOperationException("Provider [" + type + "] is already registered.");
            }
            providers.Add(provider);
            provider.Register();
            if (IsInited)
            {
                provider.Init();
            }
        }

        public void Init()
        {
            if (IsInited)
            {
                return;
            }
            IsInited = true;
            foreach (var provider in providers.ToArray())
            {
                provider.Init();
            }
        }

        /// <summary>One frame: ticks the shared IUpdate services in the order they were made.</summary>
        public void Update()
        {
            foreach (var update in updates.ToArray())
            {
                update.Update();
            }
        }

        public void On(object eventName, Action<object> handler)
        {
            List<Action<object>> handlers;
            if (!listeners.TryGetValue(eventName, out handlers))
            {
                handlers = new List<Action<object>>();
                listeners[eventName] = handlers;
            }
            handlers.Add(handler);
        }

        public void Trigger(object eventName, object payload)
        {
            List<Action<object>> handlers;
            if (eventName == null || !listeners.TryGetValue(eventName, out handlers))
            {
                return;
            }
            foreach (var handler in handlers.ToArray())
            {
                handler(payload);
            }
        }

        protected override void OnShared(object instance)
        {
            var update = instance as IUpdate;
            if (update != null && !updates.Contains(update))
            {
                updates.Add(update);
            }
        }

        protected override void OnRelease(object instance)
        {
            var update = instance as IUpdate;
            if (update != null)
            {
                updates.Remove(update);
            }
        }
    }
}
