// Stand-in for CatLib: a shared service (singleton or instance) that implements this is ticked by the application each frame.
namespace CatLib
{
    public interface IUpdate
    {
        void Update();
    }
}
