// Stand-in for CatLib: the router; Dispatch("scheme://path") calls the [Routed] method that answers it.
namespace CatLib.API.Routing
{
    public interface IRouter
    {
        object Dispatch(string uri, object context = null);
    }
}
