// Stand-in for CatLib: the service container (bindings, aliases, shared instances, constructor injection).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CatLib.Framework
{
    public partial class Container
    {
        private sealed class BindData : IBindData
        {
            private readonly Container container;

            public BindData(Container container, string service, Type concrete, bool isStatic)
            {
                this.container = container;
                Service = service;
                Concrete = concrete;
                IsStatic = isStatic;
            }

            public string Service { get; private set; }

            public Type Concrete { get; private set; }

            public bool IsStatic { get; private set; }

            public IBindData Alias<TAlias>()
            {
                return Alias(Container.Normalize(typeof(TAlias)));
            }

            public IBindData Alias(string alias)
            {
                container.Alias(alias, Service);
                return this;
            }
        }

        private readonly Dictionary<string, BindData> binds = new Dictionary<string, BindData>();
        private readonly Dictionary<string, string> aliases = new Dictionary<string, string>();
        private readonly Dictionary<string, object> instances = new Dictionary<string, object>();
        // Services being built right now, to report a constructor cycle instead of overflowing the stack.
        private readonly HashSet<string> building = new HashSet<string>();

        public static string Normalize(Type type)
        {
            return type.ToString();
        }

        public IBindData Bind(string service, Type concrete, bool isStatic)
        {
            service = service.Trim();
            if (binds.ContainsKey(service) || instances.ContainsKey(service))
            {
                throw new InvalidOperationException("Service [" + service + "] is already bound.");
            }
            aliases.Remove(service);
            var bindData = new BindData(this, service, concrete, isStatic);
            binds[service] = bindData;
            return bindData;
        }

        public void Alias(string alias, string service)
        {
            if (alias == service)
            {
                return;
            }
            string existing;
            if (aliases.TryGetValue(alias, out existing) && existing != service)
            {
                throw new InvalidOperationException("Alias [" + alias + "] already points to [" + existing + "].");
            }
            aliases[alias] = service;
        }

        /// <summary>Registers an existing object as the shared instance of the service.</summary>
        public object Instance(string service, object instance)
        {
            service = AliasToService(service);
            object old;
            if (instances.TryGetValue(service, out old) && !ReferenceEquals(old, instance))
            {
                OnRelease(old);
            }
            instances[service] = instance;
            OnShared(instance);
            return instance;
        }

        public bool Has(string service)
        {
            service = AliasToService(service);
            return binds.ContainsKey(service) || instances.ContainsKey(service);
        }

        public object Make(string service, params object[] userParams)
        {
            return Resolve(service, null, userParams);
        }

        public object Make(Type type, params object[] userParams)
        {
            return Resolve(Normalize(type), type, userParams);
        }

        // An unbound service is built from the type the caller named, else from a type of that name.
        private object Resolve(string service, Type type, object[] userParams)
        {
            service = AliasToService(service);
            object instance;
            if (instances.TryGetValue(service, out instance))
            {
                return instance;
            }

            BindData bindData;
            binds.TryGetValue(service, out bindData);
            Type concrete = bindData != null ? bindData.Concrete : (type != null && Normalize(type) == service ? type : FindType(service));
            if (concrete == null)
            {
                throw new InvalidOperationException("Unresolvable service [" + service + "]: nothing is bound under that name.");
            }

            if (!building.Add(service))
            {
                throw new InvalidOperationException("Circular dependency while building [" + service + "].");
            }
            try
            {
                instance = Build(concrete, userParams);
            }
            finally
            {
                building.Remove(service);
            }

            if (bindData != null && bindData.IsStatic)
            {
                instances[service] = instance;
                OnShared(instance);
            }
            return instance;
        }

        private string AliasToService(string service)
        {
            string real;
            return aliases.TryGetValue(service, out real) ? real : service;
        }

        // An unbound concrete class is built from its name, as CatLib does for Make<SomeClass>().
        private static Type FindType(string service)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var type = assembly.GetType(service, false);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        private object Build(Type concrete, object[] userParams)
        {
            if (concrete.IsAbstract || concrete.IsInterface)
            {
                throw new InvalidOperationException("Unresolvable service [" + concrete + "]: it is abstract and nothing is bound to it.");
            }
            // This stub refuses to build any UnityEngine.Object type and throws; CatLib's own
            // container has no check against engine types.
            if (typeof(UnityEngine.Object).IsAssignableFrom(concrete))
            {
                throw new InvalidOperationException("[" + concrete + "] is an engine object; register the existing one with App.Instance.");
            }

            var constructors = concrete.GetConstructors(BindingFlags.Public | BindingFlags.Instance);
            if (constructors.Length == 0)
            {
                return Activator.CreateInstance(concrete, true);
            }

            // The constructor with the most parameters wins; each parameter is taken from the
            // caller's arguments by type, else resolved from the container, else its default.
            var constructor = constructors.OrderByDescending(c => c.GetParameters().Length).First();
            var parameters = constructor.GetParameters();
            var args = new object[parameters.Length];
            var unused = new List<object>(userParams ?? new object[0]);
            for (int i = 0; i < parameters.Length; i++)
            {
                args[i] = ResolveParameter(parameters[i], unused);
            }
            return constructor.Invoke(args);
        }

        private object ResolveParameter(ParameterInfo parameter, List<object> unused)
        {
            var type = parameter.ParameterType;
            for (int i = 0; i < unused.Count; i++)
            {
                if (unused[i] == null ? !type.IsValueType : type.IsInstanceOfType(unused[i]))
                {
                    var arg = unused[i];
                    unused.RemoveAt(i);
                    return arg;
                }
            }

            bool injectable = !type.IsPrimitive && !type.IsEnum && type != typeof(string) && !type.IsValueType;
            if (injectable && (Has(Normalize(type)) || !parameter.HasDefaultValue))
            {
                return Make(type);
            }
            if (parameter.HasDefaultValue)
            {
                return parameter.DefaultValue;
            }
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        protected virtual void OnShared(object instance)
        {
        }

        protected virtual void OnRelease(object instance)
        {
        }
    }
}
