// Stand-in for CatLib: the group a timer belongs to; the unit that Cancel stops.
namespace CatLib.API.Timer
{
    public interface ITimerQueue
    {
        bool IsCancelled { get; }
    }
}
