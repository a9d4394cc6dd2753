// Stand-in for CatLib: registers the timer manager (ITimerManager) as a singleton, so the application ticks it.
using CatLib.API.Timer;

namespace CatLib.Framework
{
    public class TimerProvider : IServiceProvider
    {
        public void Init()
        {
        }

        public void Register()
        {
            App.Handler.Instance(Container.Normalize(typeof(ITimerManager)), new TimerManager());
        }
    }
}
