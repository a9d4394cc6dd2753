// Stand-in for the Unity engine: Input with nobody at the keys; a test may press keys and touch the screen.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Input
    {
        static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>(), s_down = new HashSet<KeyCode>(), s_up = new HashSet<KeyCode>();
        static readonly List<Touch> s_touches = new List<Touch>();

        /// <summary>For tests: presses (true) or releases (false) a key; GetKeyDown/GetKeyUp see it during the next frame.</summary>
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed && s_held.Add(key)) s_down.Add(key);
            if (!pressed && s_held.Remove(key)) s_up.Add(key);
        }
        /// <summary>For tests: the touches the screen reports (none unless set).</summary>
        public static void SetTouches(params Touch[] touches) { s_touches.Clear(); s_touches.AddRange(touches); }

        internal static void EndFrame() { s_down.Clear(); s_up.Clear(); }

        public static bool GetKey(KeyCode key) { return s_held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_up.Contains(key); }
        public static string[] GetJoystickNames() { return new string[0]; }
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static int touchCount { get { return s_touches.Count; } }
        public static Touch GetTouch(int index) { return s_touches[index]; }
    }

    public partial struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public enum KeyCode
    {
        None = 0, Escape = 27, Space = 32,
        JoystickButton0 = 330, JoystickButton1 = 331, JoystickButton2 = 332, JoystickButton3 = 333, JoystickButton4 = 334
    }
}
