// Stand-in for CatLib: the timer manager. Timers count down in scaled game time (or frames) each time the application ticks it.
using System;
using System.Collections.Generic;
using CatLib.API.Timer;

namespace CatLib.Framework
{
    public partial class TimerManager : ITimerManager, IUpdate
    {
        private sealed class TimerQueue : ITimerQueue
        {
            public bool IsCancelled { get; set; }
        }

        private enum Mode
        {
            NextFrame,
            Delay,
            DelayFrame,
            Interval,
        }

        private sealed class Timer : ITimer
        {
            private readonly Action task;
            private Mode mode = Mode.NextFrame;
            private float time;
            private int frames;
            private int life;
            private float elapsed;
            private int runs;

            public Timer(Action task, TimerQueue queue)
            {
                this.task = task;
                TimerQueue = queue;
            }

            public TimerQueue TimerQueue { get; private set; }

            public ITimerQueue Queue { get { return TimerQueue; } }

            public bool Done { get; private set; }

            public ITimer Delay(float time)
            {
                mode = Mode.Delay;
                this.time = time;
                return this;
            }

            public ITimer DelayFrame(int frame)
            {
                mode = Mode.DelayFrame;
                frames = frame;
                return this;
            }

            public ITimer Interval(float time, int life = 0)
            {
                mode = Mode.Interval;
                this.time = time;
                this.life = life;
                return this;
            }

            public void Tick(float deltaTime)
            {
                switch (mode)
                {
                    case Mode.NextFrame:
                        Run(true);
                        break;
                    case Mode.Delay:
                        elapsed += deltaTime;
                        if (elapsed >= time)
                        {
                            Run(true);
                        }
                        break;
                    case Mode.DelayFrame:
                        if (--frames <= 0)
                        {
                            Run(true);
                        }
                        break;
                    case Mode.Interval:
                        elapsed += deltaTime;
                        // A long frame may cover several periods: the task runs once for each.
                        while (!Done && !TimerQueue.IsCancelled && time > 0 && elapsed >= time)
                        {
                            elapsed -= time;
                            runs++;
                            Run(life > 0 && runs >= life);
                        }
                        break;
                }
            }

            private void Run(bool last)
            {
                if (last)
                {
                    Done = true;
                }
                task();
            }
        }

        private readonly List<Timer> timers = new List<Timer>();

        public ITimer Make(Action task)
        {
            if (task == null)
            {
                throw new ArgumentNullException("task");
            }
            var timer = new Timer(task, new TimerQueue());
            timers.Add(timer);
            return timer;
        }

        public void Cancel(ITimerQueue queue)
        {
            var timerQueue = queue as TimerQueue;
            if (timerQueue == null)
            {
                return;
            }
            timerQueue.IsCancelled = true;
            timers.RemoveAll(t => t.TimerQueue == timerQueue);
        }

        /// <summary>Ticks every timer made before this frame; a timer made by a task waits for the next frame.</summary>
        public void Update()
        {
            float deltaTime = UnityEngine.Time.deltaTime;
            foreach (var timer in timers.ToArray())
            {
                if (timer.Done || timer.TimerQueue.IsCancelled)
                {
                    continue;
                }
                try
                {
                    timer.Tick(deltaTime);
                }
                catch (Exception e)
                {
                    // Logged as the engine logs a throwing Update; the other timers still run.
                    UnityEngine.Debug.LogException(e);
                }
            }
            timers.RemoveAll(t => t.Done || t.TimerQueue.IsCancelled);
        }
    }
}
