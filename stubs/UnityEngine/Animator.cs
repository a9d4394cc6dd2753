// Stand-in for the Unity engine: Animator keeps its parameters and the state it was told to play; nothing animates.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Animator : Behaviour
    {
        readonly Dictionary<int, object> m_params = new Dictionary<int, object>();
        int m_state;
        float m_stateTime;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public Avatar avatar { get; set; }
        public bool applyRootMotion { get; set; }
        public float speed { get; set; } = 1f;
        // The controller's layers aren't here: only the base layer.
        public int layerCount { get { return 1; } }
        public string GetLayerName(int layerIndex) { return layerIndex == 0 ? "Base Layer" : null; }

        /// <summary>
        /// Unity derives these ids with another hash function, so ids saved from a Unity build
        /// won't equal the ones made here.
        /// </summary>
        public static int StringToHash(string name) { return name == null ? 0 : Hash(name); }

        // A stable 32-bit hash of the name (FNV-1a).
        static int Hash(string s)
        {
            unchecked
            {
                uint h = 2166136261;
                foreach (char c in s) { h ^= c; h *= 16777619; }
                return (int)h;
            }
        }

        public void SetBool(string name, bool value) { m_params[Hash(name)] = value; }
        public void SetBool(int id, bool value) { m_params[id] = value; }
        public bool GetBool(string name) { return GetBool(Hash(name)); }
        public bool GetBool(int id) { return m_params.TryGetValue(id, out object v) && v is bool b && b; }
        public void SetFloat(string name, float value) { m_params[Hash(name)] = value; }
        public void SetFloat(int id, float value) { m_params[id] = value; }
        public float GetFloat(string name) { return GetFloat(Hash(name)); }
        public float GetFloat(int id) { return m_params.TryGetValue(id, out object v) && v is float f ? f : 0f; }
        public void SetInteger(string name, int value) { m_params[Hash(name)] = value; }
        public void SetInteger(int id, int value) { m_params[id] = value; }
        public int GetInteger(string name) { return GetInteger(Hash(name)); }
        public int GetInteger(int id) { return m_params.TryGetValue(id, out object v) && v is int i ? i : 0; }
        /// <summary>
        /// A trigger stays true until set again, because no transition consumes it as one does in
        /// Unity.
        /// </summary>
        public void SetTrigger(string name) { m_params[Hash(name)] = true; }
        public void SetTrigger(int id) { m_params[id] = true; }

        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime) { m_state = Hash(stateName ?? ""); m_stateTime = normalizedTime; }
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f) { m_state = stateNameHash; m_stateTime = normalizedTime; }
        /// <summary>
        /// The fade time is ignored and the state switches at once, where Unity blends over that
        /// time.
        /// </summary>
        public void CrossFade(string stateName, float transitionDuration) { Play(stateName, -1, 0f); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer, 0f); }
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName, layer, normalizedTime); }
        public void CrossFade(int stateNameHash, float transitionDuration, int layer = -1, float normalizedTime = 0f) { Play(stateNameHash, layer, normalizedTime); }
        public void Update(float deltaTime) { }

        /// <summary>
        /// Normalized time stays where Play set it, since Update advances nothing; in Unity it
        /// moves on as the state plays.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(m_state, m_stateTime); }
        public bool IsInTransition(int layerIndex) { return false; }
    }

    public partial struct AnimatorStateInfo
    {
        readonly int m_hash;
        readonly float m_time;
        internal AnimatorStateInfo(int hash, float time) { m_hash = hash; m_time = time; }

        /// <summary>
        /// Only the exact string given to Play matches, not also the layer-qualified path that
        /// Unity accepts.
        /// </summary>
        public bool IsName(string name) { return Animator.StringToHash(name) == m_hash; }
        public bool IsTag(string tag) { return false; }
        public int nameHash { get { return m_hash; } }
        public float normalizedTime { get { return m_time; } }
        public float length { get { return 0f; } }
        public bool loop { get { return false; } }
    }

    public partial class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get { return new AnimationClip[0]; } }
    }

    public partial class Avatar : Object { }

    public partial class AnimationClip : Object
    {
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public partial class Animation : Behaviour
    {
        string m_playing;
        public AnimationClip clip { get; set; }
        public WrapMode wrapMode { get; set; }
        public bool isPlaying { get { return m_playing != null; } }
        public bool Play() { m_playing = clip != null ? clip.name : ""; return true; }
        public void Stop() { m_playing = null; }
    }

    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }

    // A curve as data: nothing here evaluates it.
    [System.Serializable]
    public partial class AnimationCurve { }
}
