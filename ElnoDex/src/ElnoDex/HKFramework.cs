/*
 * Boots the CatLib application from a MonoBehaviour. Tagged singletons are registered first, then
 * routing, timer and the service providers found on the same GameObject. The application is then
 * initialised, entities are loaded and the bootstrap route is dispatched. Once Start has made the
 * application, Update forwards to it every frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CatLib;
using CatLib.API.Routing;
using CatLib.Framework;
using UnityEngine;

namespace ElnoDex
{
    /// <summary>
    /// 框架启动: 挂在HKFramework预制体上, 与HKAppMain和服务提供者(HKUnityResMgrServiceProvider)同在。
    /// Start runs after every Awake on the prefab, so the providers are ready when they are registered.
    /// </summary>
    public class HKFramework : MonoBehaviour
    {
        private CatLib.Framework.Application application;

        void Start()
        {
            application = new CatLib.Framework.Application();
            // Singletons go in before any provider and before Init, while the entities they return
            // wait until after Init to run Load and Init.
            var entities = RegisterSingletons();
            application.Register(new RoutingProvider());
            application.Register(new TimerProvider());
            // Every MonoBehaviour on this GameObject that is a CatLib service provider is
            // registered.
            foreach (var provider in GetComponents<MonoBehaviour>().OfType<CatLib.IServiceProvider>())
            {
                application.Register(provider);
            }
            application.Init();
            foreach (var entity in entities)
            {
                entity.Load();
                entity.Init();
            }
            App.Make<IRouter>().Dispatch("bootstrap://start");
        }

        void Update()
        {
            // This is null until Start has run, so frames before that do nothing.
            if (application != null)
            {
                application.Update();
            }
        }

        /// <summary>
        /// Each [HKSingletonTag] class becomes one shared instance, also named by the interfaces of
        /// its own assembly; an entity is made now and loaded once every service is registered.
        /// </summary>
        private List<IEntity> RegisterSingletons()
        {
            var entities = new List<IEntity>();
            string frameworkName = typeof(HKSingletonTag).Assembly.GetName().Name;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Only the framework's own assembly and the assemblies that reference it are
                // scanned; tagged types anywhere else are never registered.
                if (assembly.GetName().Name != frameworkName && assembly.GetReferencedAssemblies().All(_name => _name.Name != frameworkName))
                {
                    continue;
                }
                // IsDefined is called with inherit false, so a subclass of a tagged class is
                // picked up only if it is tagged itself.
                foreach (var type in assembly.GetTypes().Where(_type => _type.IsDefined(typeof(HKSingletonTag), false)))
                {
                    string service = Container.Normalize(type);
                    if (typeof(IEntity).IsAssignableFrom(type))
                    {
                        // The type needs a public parameterless constructor; the one instance is
                        // both registered and kept for Load and Init.
                        var entity = (IEntity)Activator.CreateInstance(type);
                        application.Instance(service, entity);
                        entities.Add(entity);
                    }
                    else
                    {
                        application.Bind(service, type, true);
                    }
                    // Only interfaces declared in the type's own assembly become aliases; others,
                    // such as system interfaces, resolve nothing.
                    foreach (var face in type.GetInterfaces().Where(_face => _face.Assembly == type.Assembly))
                    {
                        application.Alias(Container.Normalize(face), service);
                    }
                }
            }
            return entities;
        }
    }
}
