// Stand-in for the Unity engine: Material and Shader; a material keeps the values set on it.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Material : Object
    {
        readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
        internal bool m_instance;

        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source.shader;
            renderQueue = source.renderQueue;
            name = source.name;
            m_props = new Dictionary<string, object>(source.m_props);
        }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        public void SetColor(string name, Color value) { m_props[name] = value; }
        public Color GetColor(string name) { return m_props.TryGetValue(name, out object v) && v is Color c ? c : Color.white; }
        public void SetFloat(string name, float value) { m_props[name] = value; }
        public float GetFloat(string name) { return m_props.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void SetInt(string name, int value) { m_props[name] = (float)value; }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public void SetTexture(string name, Texture value) { m_props[name] = value; }
        public Texture GetTexture(string name) { return m_props.TryGetValue(name, out object v) ? v as Texture : null; }
        public void SetVector(string name, Vector4 value) { m_props[name] = value; }
        public void SetTextureOffset(string name, Vector2 value) { m_props[name + "_ST_Offset"] = value; }
    }

    public sealed partial class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

        // Every shader name is known: each gets one Shader object.
        public static Shader Find(string name)
        {
            // Unity returns null for a name with no such shader; here only a null name gives null.
            if (name == null) return null;
            if (!s_shaders.TryGetValue(name, out Shader s) || !Alive(s)) s_shaders[name] = s = new Shader { name = name };
            return s;
        }
    }
}
