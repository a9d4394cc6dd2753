// Stand-in for the Unity engine: renderers; nothing is drawn, they keep their materials and settings.
namespace UnityEngine
{
    public partial class Renderer : Component
    {
        Material[] m_materials = new Material[0];
        bool m_enabled = true;

        public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
        public int sortingOrder { get; set; }
        public bool receiveShadows { get; set; } = true;
        /// <summary>
        /// These bounds are always a zero-size box at the transform position, whereas Unity gives
        /// the world-space box around the rendered geometry.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        public Material sharedMaterial
        {
            get { return m_materials.Length > 0 ? m_materials[0] : null; }
            set { if (m_materials.Length == 0) m_materials = new Material[1]; m_materials[0] = value; }
        }
        public Material[] sharedMaterials { get { return (Material[])m_materials.Clone(); } set { m_materials = value != null ? (Material[])value.Clone() : new Material[0]; } }

        // Reading `material(s)` gives this renderer its own copies, as the engine does.
        public Material material
        {
            get
            {
                if (m_materials.Length == 0) m_materials = new[] { new Material((Shader)null) };
                else if (m_materials[0] != null && !m_materials[0].m_instance) m_materials[0] = Own(m_materials[0]);
                return m_materials[0];
            }
            set { sharedMaterial = value; }
        }
        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_materials.Length; i++)
                    if (m_materials[i] != null && !m_materials[i].m_instance) m_materials[i] = Own(m_materials[i]);
                return (Material[])m_materials.Clone();
            }
            set { sharedMaterials = value; }
        }
        static Material Own(Material m)
        {
            var copy = new Material(m) { name = m.name + " (Instance)" };
            copy.m_instance = true;
            return copy;
        }
    }

    public partial class MeshRenderer : Renderer { }

    public partial class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
    }

    public partial class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public void Clear() { }
    }

    public partial class MeshFilter : Component
    {
        Mesh m_mesh;
        public Mesh sharedMesh { get { return m_mesh; } set { m_mesh = value; } }
        public Mesh mesh
        {
            // This getter returns the assigned shared mesh itself and only creates a mesh when
            // none is set. Unity's first read instead duplicates an assigned shared mesh, so that
            // edits leave the original unchanged.
            get { if (m_mesh == null) m_mesh = new Mesh(); return m_mesh; }
            set { m_mesh = value; }
        }
    }
}
