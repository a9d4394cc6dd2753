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
        public static Camera current { get { return main; } }

        public float fieldOfView { get; set; } = 60f;
        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; }
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; } = Color.black;
        public float aspect { get { return (float)Screen.width / Screen.height; } }
        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }

        // Viewport (0..1, z = distance in front) <-> world.
        public Vector3 WorldToViewportPoint(Vector3 world)
        {
            Vector3 p = transform.InverseTransformPoint(world);
            if (orthographic) return new Vector3(0.5f + p.x / (2f * orthographicSize * aspect), 0.5f + p.y / (2f * orthographicSize), p.z);
            float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * (p.z == 0f ? 1e-6f : p.z);
            return new Vector3(0.5f + p.x / (2f * h * aspect), 0.5f + p.y / (2f * h), p.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            float halfH = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * v.z;
            var local = new Vector3((v.x - 0.5f) * 2f * halfH * aspect, (v.y - 0.5f) * 2f * halfH, v.z);
            return transform.TransformPoint(local);
        }
        public Vector3 WorldToScreenPoint(Vector3 world) { return ViewportToScreenPoint(WorldToViewportPoint(world)); }
        public Vector3 ScreenToWorldPoint(Vector3 screen) { return ViewportToWorldPoint(ScreenToViewportPoint(screen)); }
        public Vector3 ScreenToViewportPoint(Vector3 s) { return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
        public Vector3 ViewportToScreenPoint(Vector3 v) { return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z); }
        public Ray ScreenPointToRay(Vector3 screen)
        {
            Vector3 near = ScreenToWorldPoint(new Vector3(screen.x, screen.y, nearClipPlane));
            Vector3 origin = orthographic ? near : transform.position;
            return new Ray(origin, orthographic ? transform.forward : near - origin);
        }
        public void Render() { }
    }

    public partial class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
    }

    public sealed partial class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public void RequestCharactersInTexture(string characters) { }
        public void RequestCharactersInTexture(string characters, int size) { }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
    }

    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
}
