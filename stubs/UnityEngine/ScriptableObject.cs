// Stand-in for the Unity engine: ScriptableObject, a data object that lives outside the scene.
using System;

namespace UnityEngine
{
    public partial class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = "";
            Messages.Call(so, "Awake");
            Messages.Call(so, "OnEnable");
            return so;
        }
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
    }
}
