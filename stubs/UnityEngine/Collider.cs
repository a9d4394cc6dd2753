// Stand-in for the Unity engine: colliders, CharacterController, Rigidbody; they keep their shapes, nothing collides.
namespace UnityEngine
{
    public partial class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public partial class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }

    public partial class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;
    }

    public partial class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        public bool convex { get; set; }
    }

    // Moves its object by the asked motion; there is nothing to bump into.
    public partial class CharacterController : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public float slopeLimit { get; set; } = 45f;
        public float stepOffset { get; set; } = 0.3f;
        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }

        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            velocity = Time.deltaTime > 0f ? motion / Time.deltaTime : Vector3.zero;
            isGrounded = false;
            return CollisionFlags.None;
        }
        public bool SimpleMove(Vector3 speed)
        {
            Move(new Vector3(speed.x, 0f, speed.z) * Time.deltaTime);
            return false;
        }
    }

    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public partial class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public Vector3 velocity { get; set; }
        public float mass { get; set; } = 1f;
        public void AddForce(Vector3 force) { }
    }

    public partial class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public partial class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
    }

    public partial class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
    }

    // A navigation agent on an empty map: it takes destinations and stays where it is.
    public partial class NavMeshAgent : Behaviour
    {
        public Vector3 destination { get; set; }
        public float speed { get; set; } = 3.5f;
        public float stoppingDistance { get; set; }
        public bool updateRotation { get; set; } = true;
        public bool isStopped { get; set; }
        public Vector3 nextPosition { get { return transform.position; } set { transform.position = value; } }
        public bool SetDestination(Vector3 target) { destination = target; return false; }
    }
}
