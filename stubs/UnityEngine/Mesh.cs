// Stand-in for the Unity engine: Mesh (vertices and triangles kept, bounds computed) and CombineInstance.
using System;

namespace UnityEngine
{
    public sealed partial class Mesh : Object
    {
        Vector3[] m_vertices = new Vector3[0];
        int[] m_triangles = new int[0];

        public Vector3[] vertices { get { return (Vector3[])m_vertices.Clone(); } set { m_vertices = value != null ? (Vector3[])value.Clone() : new Vector3[0]; } }
        public int[] triangles { get { return (int[])m_triangles.Clone(); } set { m_triangles = value != null ? (int[])value.Clone() : new int[0]; } }
        public Bounds bounds { get; set; }
        /// <summary>
        /// Fixed at 1, where Unity reports how many submeshes the mesh has.
        /// </summary>
        public int subMeshCount { get { return 1; } }

        public void Clear() { m_vertices = new Vector3[0]; m_triangles = new int[0]; bounds = default(Bounds); }
        public void RecalculateBounds()
        {
            if (m_vertices.Length == 0) { bounds = default(Bounds); return; }
            var b = new Bounds(m_vertices[0], Vector3.zero);
            foreach (Vector3 v in m_vertices) b.Encapsulate(v);
            bounds = b;
        }

        public void CombineMeshes(CombineInstance[] combine)
        {
            CombineMeshes(combine, true, true);
        }

        // Submeshes are not kept apart here, so mergeSubMeshes changes nothing.
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            var verts = new System.Collections.Generic.List<Vector3>();
            var tris = new System.Collections.Generic.List<int>();
            foreach (CombineInstance ci in combine)
            {
                if (ci.mesh == null) continue;
                int start = verts.Count;
                // subMeshIndex is ignored: every triangle of each mesh is taken, while Unity takes
                // only the named submesh.
                foreach (Vector3 v in ci.mesh.m_vertices) verts.Add(useMatrices ? ci.transform.MultiplyPoint3x4(v) : v);
                foreach (int t in ci.mesh.m_triangles) tris.Add(start + t);
            }
            m_vertices = verts.ToArray();
            m_triangles = tris.ToArray();
            RecalculateBounds();
        }
    }

    public partial struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public static partial class StaticBatchingUtility
    {
        // Batching only speeds up drawing, and nothing is drawn here.
        public static void Combine(GameObject staticBatchRoot) { }
        public static void Combine(GameObject[] gos, GameObject staticBatchRoot) { }
    }
}
