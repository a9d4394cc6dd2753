// Stand-in for CatLib: registers the router (IRouter) as a singleton.
using CatLib.API.Routing;

namespace CatLib.Framework
{
    public class RoutingProvider : IServiceProvider
    {
        public void Init()
        {
        }

        public void Register()
        {
            var app = App.Handler;
            app.Instance(Container.Normalize(typeof(IRouter)), new Router(app));
        }
    }
}
