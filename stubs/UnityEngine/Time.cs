// Stand-in for the Unity engine: Time, advanced by the frame loop.
using System;

namespace UnityEngine
{
    public static partial class Time
    {
        static float s_timeScale = 1f;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }
        public static float fixedDeltaTime { get; internal set; } = 0.02f;
        public static float fixedTime { get; internal set; }
        public static float timeScale
        {
            get { return s_timeScale; }
            set { s_timeScale = Math.Max(0f, value); }
        }

        internal static void Advance(float dt)
        {
            frameCount++;
            // Here real time grows by the frame step handed in, not by the wall clock as in Unity.
            realtimeSinceStartup += dt;
            deltaTime = dt * s_timeScale;
            time += deltaTime;
        }

        internal static void Clear()
        {
            time = deltaTime = realtimeSinceStartup = fixedTime = 0f;
            frameCount = 0;
            s_timeScale = 1f;
            fixedDeltaTime = 0.02f;
        }
    }
}
