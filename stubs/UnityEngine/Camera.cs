// Stand-in for the Unity engine: Camera with real projection maths over the fixed Screen; it renders nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        static readonly List<Camera> s_all = new List<Camera>();

        public Camera() { s_all.Add(this); }

        /// <summary>The first enabled camera tagged "MainCamera" in the scene.</summary>
        public static Camera main
        {
            get
            {
                s_all.RemoveAll(c => !Alive(c));
                foreach (Camera c in s_all)
                    if (c.isActiveAndEnabled && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        public float fieldOfView { get; set; } = 60f;
        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; }
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public int cullingMask { get; set; } = -1;
        public float aspect { get { return (float)Screen.width / Screen.height; } }

        // Screen pixels -> world: x, y across the view, z the distance in front of the camera.
        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            float vx = screen.x / Screen.width, vy = screen.y / Screen.height;
            float halfH = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * screen.z;
            return transform.TransformPoint(new Vector3((vx - 0.5f) * 2f * halfH * aspect, (vy - 0.5f) * 2f * halfH, screen.z));
        }
    }

    public partial class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public int cullingMask { get; set; } = -1;
    }

    public sealed partial class Font : Object
    {
        public Font() { }
        public void RequestCharactersInTexture(string characters) { }
    }

    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
}
