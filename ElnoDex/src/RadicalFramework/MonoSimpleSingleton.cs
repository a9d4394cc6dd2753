/*
 * Gives a MonoBehaviour subclass a static instance that points to the latest object of that type
 * to wake or be enabled, and clears it whenever one is destroyed.
 */
using UnityEngine;

namespace RadicalFramework
{
    public class MonoSimpleSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T _instance;
        public static T instance
        {
            get
            {
                return _instance;
            }
        }
        protected virtual void Awake()
        {
            // `this as T` gives null when the subclass is not T itself.
            _instance = this as T;
        }
        protected virtual void OnEnable()
        {
            _instance = this as T;
        }

        protected virtual void OnDestroy()
        {
            HKDebug.Log("MonoSimpleSington::Destroy::" + name, "g", "HKDEBUG");
            _instance = null;
        }
    }

}
