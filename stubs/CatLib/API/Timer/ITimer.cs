// Stand-in for CatLib: one timer; when its task runs.
namespace CatLib.API.Timer
{
    public interface ITimer
    {
        ITimerQueue Queue { get; }

        /// <summary>Runs the task once, after the given seconds.</summary>
        ITimer Delay(float time);

        /// <summary>Runs the task once, after the given number of frames.</summary>
        ITimer DelayFrame(int frame);

        /// <summary>Runs the task every given seconds, life times in all (0: until cancelled).</summary>
        ITimer Interval(float time, int life = 0);
    }
}
