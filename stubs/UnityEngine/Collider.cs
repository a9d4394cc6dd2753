// Stand-in for the Unity engine: colliders, CharacterController, Rigidbody; they keep their shapes, nothing collides.
namespace UnityEngine
{
    public partial class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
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
    }

    public partial class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
    }

    // Moves its object by the asked motion; there is nothing to bump into.
    public partial class CharacterController : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public float slopeLimit { get; set; } = 45f;

        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            return CollisionFlags.None;
        }
    }

    public enum CollisionFlags { None = 0 }

    public partial class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
    }

    // What a collision reports; nothing collides here.
    public partial class Collision { }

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
        public Vector3 nextPosition { get { return transform.position; } set { transform.position = value; } }
        public bool SetDestination(Vector3 target) { destination = target; return false; }
    }
}
