using UnityEngine;

namespace Assets.HKBaseRes.HKArtScripts
{
    /// <summary>
    /// 特效自毁：挂上后destroyTime秒销毁所在物体；关掉(enabled = false)后不再自毁，由管理者自己移除
    /// </summary>
    public class HKSelfDestroy : MonoBehaviour
    {
        /// <summary>
        /// 自毁时间（秒）
        /// </summary>
        public float destroyTime = 1f;

        private float liveTime;

        void OnEnable()
        {
            liveTime = 0f;
        }

        void Update()
        {
            // Update runs only while enabled, so a disabled component keeps its object alive.
            liveTime += Time.deltaTime;
            if (liveTime >= destroyTime)
            {
                Destroy(gameObject);
            }
        }
    }
}
