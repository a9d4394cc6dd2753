// Stand-in for the Unity engine: the immediate-mode GUI; nothing is shown, so no button is ever clicked.
namespace UnityEngine
{
    public partial class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static bool Button(Rect position, string text) { return false; }
        public static bool Button(Rect position, string text, GUIStyle style) { return false; }
        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
        public static void Box(Rect position, string text) { }
    }

    public partial class GUILayout
    {
        public static bool Button(string text, params GUILayoutOption[] options) { return false; }
        public static void Label(string text, params GUILayoutOption[] options) { }
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { }
        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) { return value; }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        /// <summary>
        /// The width is ignored here, unlike Unity, whose option fixes the width for layout.
        /// </summary>
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
    }

    public sealed partial class GUILayoutOption { }

    public partial class GUIStyle
    {
        public GUIStyle() { }
        /// <summary>
        /// Only the normal text colour, font size and font style are copied here, while Unity's
        /// copy constructor copies every setting of the style.
        /// </summary>
        public GUIStyle(GUIStyle other) { normal = new GUIStyleState { textColor = other.normal.textColor }; fontSize = other.fontSize; fontStyle = other.fontStyle; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
    }

    public partial class GUIStyleState
    {
        public Color textColor { get; set; } = Color.black;
    }
}
