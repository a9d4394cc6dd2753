// Stand-in for the Unity engine: the Animator members the UnityGems state machine stand-in (stubs/Plugins/UnityGems) calls.
namespace UnityEngine
{
    public partial class Animator
    {
        /// <summary>The state being blended to; no transition runs here, so it is the current state.</summary>
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
        {
            return GetCurrentAnimatorStateInfo(layerIndex);
        }

        /// <summary>Moves the parameter toward value, reaching it over about dampTime seconds.</summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime)
        {
            if (dampTime <= 0f)
            {
                SetFloat(name, value);
                return;
            }
            float current = GetFloat(name);
            SetFloat(name, Mathf.Lerp(current, value, Mathf.Clamp01(deltaTime / dampTime)));
        }
    }
}
