// Stand-in for the Unity engine: physics queries in an empty world (a ray hits nothing), Ray and RaycastHit.
namespace UnityEngine
{
    public static partial class Physics
    {
        static readonly bool[,] s_ignored = new bool[32, 32];

        /// <summary>
        /// Every Raycast overload here returns false and, where asked, a default hit, whatever the
        /// scene holds; Unity tests the ray against the scene's colliders.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction) { return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray) { return false; }
        public static bool Raycast(Ray ray, float maxDistance) { return false; }
        public static bool Raycast(Ray ray, float maxDistance, int layerMask) { return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default(RaycastHit); return false; }

        public static void IgnoreLayerCollision(int layer1, int layer2) { IgnoreLayerCollision(layer1, layer2, true); }
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
        {
            // Layer numbers are masked into 0..31, so layer 33 is stored as layer 1; Unity rejects
            // a layer outside 0..31 with an error.
            s_ignored[layer1 & 31, layer2 & 31] = s_ignored[layer2 & 31, layer1 & 31] = ignore;
        }
    }

    public partial struct Ray
    {
        Vector3 m_origin, m_direction;
        public Ray(Vector3 origin, Vector3 direction) { m_origin = origin; m_direction = direction.normalized; }
        public Vector3 origin { get { return m_origin; } set { m_origin = value; } }
        public Vector3 direction { get { return m_direction; } set { m_direction = value.normalized; } }
        public override string ToString() { return string.Format("Origin: {0}, Dir: {1}", m_origin, m_direction); }
    }

    public partial struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        /// <summary>
        /// This stub always gives the collider's transform, whereas Unity gives the hit rigidbody's
        /// transform when the collider is attached to one.
        /// </summary>
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }
}
