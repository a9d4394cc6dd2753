using System;
using jaldatec.events;
using UnityEngine;

namespace jaldatec.system
{
    /// <summary>
    /// A timer run on the Unity thread's SystemProcess: after Start it counts game time and every
    /// Delay seconds it steps, dispatching TimerEvent.Type.Step (target: the timer); after
    /// RepeatCount steps (0 means no end) it stops and dispatches Complete. Start dispatches Start.
    /// </summary>
    public class Timer : Activity
    {
        public delegate void Listener(TimerEvent p_event);

        private readonly EventDispatcher m_dispatcher = new EventDispatcher();

        /// <summary>
        /// Seconds between two steps.
        /// </summary>
        public float Delay;

        /// <summary>
        /// Steps before the timer completes; 0 repeats until Stop.
        /// </summary>
        public int RepeatCount;

        /// <summary>
        /// Steps done since the last Start.
        /// </summary>
        public int CurrentCount { get; private set; }

        /// <summary>
        /// Seconds counted toward the next step.
        /// </summary>
        public float Elapsed { get; private set; }

        public Timer(float p_delay) : this(p_delay, 1)
        {
        }

        public Timer(float p_delay, int p_repeatCount)
        {
            Delay = p_delay;
            RepeatCount = p_repeatCount;
        }

        public void AddListener(TimerEvent.Type p_type, Listener p_listener)
        {
            m_dispatcher.AddDelegate(p_type, p_listener);
        }

        public void RemoveListener(TimerEvent.Type p_type, Listener p_listener)
        {
            m_dispatcher.RemoveDelegate(p_type, p_listener);
        }

        public void RemoveAllListeners()
        {
            m_dispatcher.ClearAllListeners();
        }

        /// <summary>
        /// (Re)starts counting from zero.
        /// </summary>
        public void Start()
        {
            CurrentCount = 0;
            Elapsed = 0f;
            IsActive = true;
            SystemProcess.m_unity.Add(this);
            Dispatch(TimerEvent.Type.Start);
        }

        /// <summary>
        /// Stops without dispatching Complete; the process drops the timer.
        /// </summary>
        public override void Stop()
        {
            base.Stop();
            SystemProcess.m_unity.Remove(this);
        }

        public override void Update()
        {
            if (!IsActive)
            {
                return;
            }

            Elapsed += Time.deltaTime;
            // A long frame can hold several steps; a zero delay steps once a frame.
            while (IsActive && Elapsed >= Delay)
            {
                Elapsed = Delay > 0f ? Elapsed - Delay : 0f;
                CurrentCount++;
                Dispatch(TimerEvent.Type.Step);

                if (RepeatCount > 0 && CurrentCount >= RepeatCount)
                {
                    IsActive = false;
                    Dispatch(TimerEvent.Type.Complete);
                }

                if (Delay <= 0f)
                {
                    break;
                }
            }
        }

        private void Dispatch(TimerEvent.Type p_type)
        {
            TimerEvent timerEvent = new TimerEvent(p_type);
            timerEvent.target = this;
            m_dispatcher.Dispatch(timerEvent);
        }
    }
}
