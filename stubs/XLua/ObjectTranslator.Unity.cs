// Stand-in for the xLua runtime: ObjectTranslator's pushes of Unity value types; each goes across
// as a copy held as an object.
using System;
using UnityEngine;

namespace XLua
{
    public partial class ObjectTranslator
    {
        public void PushUnityEngineVector2(IntPtr L, Vector2 val)
        {
            PushAny(L, val);
        }

        public void PushUnityEngineVector3(IntPtr L, Vector3 val)
        {
            PushAny(L, val);
        }

        public void PushUnityEngineVector4(IntPtr L, Vector4 val)
        {
            PushAny(L, val);
        }

        public void PushUnityEngineQuaternion(IntPtr L, Quaternion val)
        {
            PushAny(L, val);
        }

        public void PushUnityEngineColor(IntPtr L, Color val)
        {
            PushAny(L, val);
        }

        public void PushUnityEngineBounds(IntPtr L, Bounds val)
        {
            PushAny(L, val);
        }
    }
}
