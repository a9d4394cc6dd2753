// Stand-in for CatLib: a service provider. Register binds its services; Init runs once every provider is registered.
namespace CatLib
{
    public interface IServiceProvider
    {
        void Init();

        void Register();
    }
}
