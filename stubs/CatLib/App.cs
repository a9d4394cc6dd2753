// Stand-in for CatLib: the App facade over the running application (App.Handler).
using System;
using CatLib.Framework;

namespace CatLib
{
    public static partial class App
    {
        private static Application handler;

        /// <summary>The running application; set by <c>new CatLib.Framework.Application()</c>.</summary>
        public static Application Handler
        {
            get
            {
                if (handler == null)
                {
                    throw new InvalidOperationException("CatLib application has not been created.");
                }
                return handler;
            }
            set { handler = value; }
        }

        public static IBindData Bind<TService>()
        {
            return Handler.Bind(Container.Normalize(typeof(TService)), typeof(TService), false);
        }

        public static IBindData Singleton<TService>()
        {
            return Handler.Bind(Container.Normalize(typeof(TService)), typeof(TService), true);
        }

        public static object Instance<TService>(object instance)
        {
            return Handler.Instance(Container.Normalize(typeof(TService)), instance);
        }

        public static bool Has<TService>()
        {
            return Handler.Has(Container.Normalize(typeof(TService)));
        }

        public static TService Make<TService>(params object[] userParams)
        {
            return (TService)Handler.Make(typeof(TService), userParams);
        }

        public static object Make(string service, params object[] userParams)
        {
            return Handler.Make(service, userParams);
        }

        public static void On(object eventName, Action<object> handler)
        {
            Handler.On(eventName, handler);
        }

        public static void Trigger(object eventName, object payload)
        {
            Handler.Trigger(eventName, payload);
        }
    }
}
