// Stand-in for the Unity engine: Random, seedable.
using System;

namespace UnityEngine
{
    public static partial class Random
    {
        static System.Random s_rng = new System.Random();
        static int s_seed;

        [Obsolete] public static int seed { get { return s_seed; } set { InitState(value); } }
        public static void InitState(int seed) { s_seed = seed; s_rng = new System.Random(seed); }

        public static float value { get { return (float)s_rng.NextDouble(); } }
        // Both ends included, as the engine's float range is.
        public static float Range(float min, float max) { return min + (max - min) * (float)(s_rng.Next(0, 16777217) / 16777216.0); }
        // The upper end excluded; min when max <= min.
        public static int Range(int min, int max) { return max <= min ? min : s_rng.Next(min, max); }
    }
}
