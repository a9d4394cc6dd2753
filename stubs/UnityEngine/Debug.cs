// Stand-in for the Unity engine: Debug, the log written to the console; lines drawn in the scene view draw nothing.
using System;

namespace UnityEngine
{
    public static partial class Debug
    {
        public static void Log(object message) { Write("", message); }
        /// <summary>
        /// This stub ignores the context object; Unity uses it to link the message to that object
        /// in the editor.
        /// </summary>
        public static void Log(object message, Object context) { Write("", message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogWarning(object message, Object context) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogError(object message, Object context) { Write("Error: ", message); }
        public static void LogErrorFormat(string format, params object[] args) { Write("Error: ", string.Format(format, args)); }
        public static void LogException(Exception exception) { Write("Exception: ", exception); }
        public static void LogException(Exception exception, Object context) { Write("Exception: ", exception); }

        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }

        static readonly object s_lock = new object();

        static void Write(string level, object message)
        {
            string text = level + (message == null ? "Null" : message.ToString());
            lock (s_lock)
            {
                if (level.Length > 0 && level != "Warning: ") Console.Error.WriteLine(text);
                else Console.WriteLine(text);
            }
        }
    }
}
