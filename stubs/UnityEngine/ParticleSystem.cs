// Stand-in for the Unity engine: ParticleSystem keeps its play state; no particles are made, so none collide.
namespace UnityEngine
{
    public partial class ParticleSystem : Component
    {
        bool m_playing, m_paused;

        public bool isPlaying { get { return m_playing && !m_paused; } }
        public ParticleSystemScalingMode scalingMode { get; set; }
        public float startSpeed { get; set; } = 5f;
        public float startSize { get; set; } = 1f;
        public float gravityModifier { get; set; }

        public void Play() { Play(true); }
        public void Play(bool withChildren) { Each(withChildren, p => { p.m_playing = true; p.m_paused = false; }); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { Each(withChildren, p => { p.m_playing = false; p.m_paused = false; }); }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { Each(withChildren, p => p.m_paused = true); }
        public void Clear() { }
        public void Clear(bool withChildren) { }

        void Each(bool withChildren, System.Action<ParticleSystem> act)
        {
            if (!withChildren || gameObject == null) { act(this); return; }
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) act(p);
        }

        /// <summary>
        /// Both collision calls return 0 in this stub, which makes no particles, and
        /// GetCollisionEvents leaves the array untouched; Unity returns the number of collision
        /// events the system recorded.
        /// </summary>
        public int GetSafeCollisionEventSize() { return 0; }
        public int GetCollisionEvents(GameObject go, ParticleCollisionEvent[] collisionEvents) { return 0; }
    }

    public enum ParticleSystemScalingMode { Hierarchy = 0, Local = 1, Shape = 2 }

    public partial struct ParticleCollisionEvent
    {
        public Vector3 intersection { get; set; }
    }
}
