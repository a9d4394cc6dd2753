// Stand-in for the Unity engine: small services (JsonUtility through System.Text.Json, Profiler from the GC, QualitySettings).
using System;
using System.Text.Json;

namespace UnityEngine
{
    public static partial class JsonUtility
    {
        static readonly JsonSerializerOptions s_options = new JsonSerializerOptions { IncludeFields = true };
        /// <summary>
        /// An empty or null string throws here; Unity returns the default value.
        /// </summary>
        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, s_options); }
        public static object FromJson(string json, Type type) { return JsonSerializer.Deserialize(json, type, s_options); }
        /// <summary>
        /// A null object throws here, while Unity gives an empty string.
        /// </summary>
        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), s_options); }
    }

    public static partial class Profiler
    {
        public static uint GetTotalAllocatedMemory() { return (uint)Math.Min(uint.MaxValue, GC.GetTotalMemory(false)); }
        public static uint GetTotalReservedMemory() { return (uint)Math.Min(uint.MaxValue, GC.GetGCMemoryInfo().HeapSizeBytes); }
        public static uint GetTotalUnusedReservedMemory() { return GetTotalReservedMemory() - Math.Min(GetTotalReservedMemory(), GetTotalAllocatedMemory()); }
        public static uint GetMonoHeapSize() { return GetTotalReservedMemory(); }
        public static uint GetMonoUsedSize() { return GetTotalAllocatedMemory(); }
    }

    public static partial class QualitySettings
    {
        static int s_level = 2;
        public static void SetQualityLevel(int index) { s_level = index; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_level = index; }
    }

    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }
}
