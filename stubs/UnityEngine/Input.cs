// Stand-in for the Unity engine: Input with nobody at the keys or the screen.
namespace UnityEngine
{
    public static partial class Input
    {
        public static bool GetKey(KeyCode key) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetKeyUp(KeyCode key) { return false; }
        public static string[] GetJoystickNames() { return new string[0]; }
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static int touchCount { get { return 0; } }
        public static Touch GetTouch(int index) { throw new System.ArgumentException("Index out of bounds."); }
    }

    public partial struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    /// <summary>
    /// Only a few of Unity's key codes are defined, with Unity's numbers.
    /// </summary>
    public enum KeyCode
    {
        None = 0, Escape = 27, Space = 32,
        JoystickButton0 = 330, JoystickButton1 = 331, JoystickButton2 = 332, JoystickButton3 = 333, JoystickButton4 = 334
    }
}
