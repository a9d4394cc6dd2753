// Stand-in for CatLib: makes timers that run on the frame loop.
using System;

namespace CatLib.API.Timer
{
    public interface ITimerManager
    {
        /// <summary>A timer for the task, alone in a new queue; chain Delay, DelayFrame or Interval to set when it runs.</summary>
        ITimer Make(Action task);

        /// <summary>Stops every timer of the queue; their tasks never run again.</summary>
        void Cancel(ITimerQueue queue);
    }
}
