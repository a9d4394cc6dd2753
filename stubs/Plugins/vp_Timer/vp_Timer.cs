// Stand-in for UFPS vp_Timer: delayed and repeating callbacks, run by a hidden object's Update on the frame loop in scaled game time.
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class vp_Timer : MonoBehaviour
{
    public delegate void Callback();

    public delegate void ArgCallback(object args);

    public struct Stats
    {
    }

    /// <summary>Names a scheduled callback so it can be cancelled; handing it to In again replaces what it named.</summary>
    public partial class Handle
    {
        internal Event current;

        public bool Active
        {
            get { return current != null && !current.cancelled; }
        }

        public void Cancel()
        {
            if (current != null)
            {
                current.cancelled = true;
                current = null;
            }
        }
    }

    internal sealed class Event
    {
        public Callback callback;
        public ArgCallback argCallback;
        public object arguments;
        public float dueTime;
        public float interval;
        public int iterations;
        public bool cancelled;

        public void Run()
        {
            if (argCallback != null)
            {
                argCallback(arguments);
            }
            else
            {
                callback();
            }
        }
    }

    private static readonly List<Event> events = new List<Event>();
    private static vp_Timer runner;
    private static float clock;

    public static void In(float delay, Callback callback, Handle timerHandle = null)
    {
        Schedule(delay, callback, null, null, 1, delay, timerHandle);
    }

    public static void In(float delay, Callback callback, int iterations, Handle timerHandle = null)
    {
        Schedule(delay, callback, null, null, iterations, delay, timerHandle);
    }

    public static void In(float delay, Callback callback, int iterations, float interval, Handle timerHandle = null)
    {
        Schedule(delay, callback, null, null, iterations, interval, timerHandle);
    }

    public static void In(float delay, ArgCallback callback, object arguments, Handle timerHandle = null)
    {
        Schedule(delay, null, callback, arguments, 1, delay, timerHandle);
    }

    public static void In(float delay, ArgCallback callback, object arguments, int iterations, Handle timerHandle = null)
    {
        Schedule(delay, null, callback, arguments, iterations, delay, timerHandle);
    }

    public static void In(float delay, ArgCallback callback, object arguments, int iterations, float interval, Handle timerHandle = null)
    {
        Schedule(delay, null, callback, arguments, iterations, interval, timerHandle);
    }

    /// <summary>Iterations of 0 or less repeat until cancelled.</summary>
    private static void Schedule(float delay, Callback callback, ArgCallback argCallback, object arguments, int iterations, float interval, Handle timerHandle)
    {
        if (callback == null && argCallback == null)
        {
            return;
        }
        EnsureRunner();
        var e = new Event
        {
            callback = callback,
            argCallback = argCallback,
            arguments = arguments,
            dueTime = clock + Mathf.Max(0f, delay),
            interval = Mathf.Max(0f, interval),
            iterations = iterations,
        };
        if (timerHandle != null)
        {
            timerHandle.Cancel();
            timerHandle.current = e;
        }
        events.Add(e);
    }

    private static void EnsureRunner()
    {
        if (runner != null)
        {
            return;
        }
        var go = new GameObject("Timers");
        DontDestroyOnLoad(go);
        runner = go.AddComponent<vp_Timer>();
    }

    private void Update()
    {
        clock += Time.deltaTime;
        // Events added by a callback are first looked at on the next frame.
        foreach (var e in events.ToArray())
        {
            if (e.cancelled || clock < e.dueTime)
            {
                continue;
            }
            if (e.iterations > 0 && --e.iterations == 0)
            {
                e.cancelled = true;
            }
            else
            {
                e.dueTime += e.interval;
            }
            try
            {
                e.Run();
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
        }
        events.RemoveAll(e => e.cancelled);
    }
}
