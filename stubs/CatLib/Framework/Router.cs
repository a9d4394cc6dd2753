// Stand-in for CatLib: the router. It finds [Routed] methods by reflection over the loaded assemblies and calls them on an instance made by the container.
using System;
using System.Collections.Generic;
using System.Reflection;
using CatLib.API.Routing;

namespace CatLib.Framework
{
    public partial class Router : IRouter
    {
        private readonly Container container;
        private readonly Dictionary<string, MethodInfo> routes = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<Assembly> scanned = new HashSet<Assembly>();

        public Router(Container container)
        {
            this.container = container;
        }

        /// <summary>
        /// Calls the method whose route is uri. Its parameters are filled with the context where
        /// the type fits, else resolved from the container. Returns what the method returns.
        /// </summary>
        public object Dispatch(string uri, object context = null)
        {
            uri = Normalize(uri);
            MethodInfo method;
            if (!routes.TryGetValue(uri, out method))
            {
                Scan();
                if (!routes.TryGetValue(uri, out method))
                {
                    throw new InvalidOperationException("No [Routed] method answers [" + uri + "].");
                }
            }

            object target = method.IsStatic ? null : container.Make(method.DeclaringType);
            var parameters = method.GetParameters();
            var args = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                var type = parameters[i].ParameterType;
                args[i] = context != null && type.IsInstanceOfType(context) ? context : container.Make(type);
            }
            return method.Invoke(target, args);
        }

        // Routes come from classes marked [Routed]; a method's own path is used as it is when it
        // names a scheme, else it becomes "class://method" (lower case).
        private void Scan()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!scanned.Add(assembly) || assembly.IsDynamic)
                {
                    continue;
                }
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = Array.FindAll(e.Types, t => t != null);
                }
                foreach (var type in types)
                {
                    if (type.GetCustomAttribute<RoutedAttribute>(false) == null)
                    {
                        continue;
                    }
                    var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
                    foreach (var method in type.GetMethods(flags))
                    {
                        var routed = method.GetCustomAttribute<RoutedAttribute>(false);
                        if (routed == null)
                        {
                            continue;
                        }
                        var path = string.IsNullOrEmpty(routed.Path) || !routed.Path.Contains("://")
                            ? type.Name + "://" + (string.IsNullOrEmpty(routed.Path) ? method.Name : routed.Path)
                            : routed.Path;
                        path = Normalize(path);
                        if (routes.ContainsKey(path))
                        {
                            throw new InvalidOperationException("Route [" + path + "] is taken by two methods.");
                        }
                        routes[path] = method;
                    }
                }
            }
        }

        private static string Normalize(string uri)
        {
            return uri.Trim().TrimEnd('/');
        }
    }
}
