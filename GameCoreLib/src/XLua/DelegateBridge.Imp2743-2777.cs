namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        #if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public BetterList<System.String> __Gen_Delegate_Imp2743(object p0)
            {
    #else
        public BetterList<System.String> __Gen_Delegate_Imp2743(object p0)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                BetterList<System.String> gen_ret = (BetterList<System.String>)translator.GetObject(L, errFunc + 1, typeof(BetterList<System.String>));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public UnityEngine.MonoBehaviour __Gen_Delegate_Imp2744(object p0)
            {
    #else
        public UnityEngine.MonoBehaviour __Gen_Delegate_Imp2744(object p0)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                UnityEngine.MonoBehaviour gen_ret = (UnityEngine.MonoBehaviour)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.MonoBehaviour));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public EventDelegate.Parameter[] __Gen_Delegate_Imp2745(object p0)
            {
    #else
        public EventDelegate.Parameter[] __Gen_Delegate_Imp2745(object p0)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                EventDelegate.Parameter[] gen_ret = (EventDelegate.Parameter[])translator.GetObject(L, errFunc + 1, typeof(EventDelegate.Parameter[]));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public EventDelegate __Gen_Delegate_Imp2746(object p0, object p1)
            {
    #else
        public EventDelegate __Gen_Delegate_Imp2746(object p0, object p1)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, errFunc);
                EventDelegate gen_ret = (EventDelegate)translator.GetObject(L, errFunc + 1, typeof(EventDelegate));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public EventDelegate __Gen_Delegate_Imp2747(object p0, object p1, bool p2)
            {
    #else
        public EventDelegate __Gen_Delegate_Imp2747(object p0, object p1, bool p2)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
                PCall(L, 3, 1, errFunc);
                EventDelegate gen_ret = (EventDelegate)translator.GetObject(L, errFunc + 1, typeof(EventDelegate));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public System.Collections.Generic.Dictionary<System.String, System.String[]> __Gen_Delegate_Imp2748()
            {
    #else
        public System.Collections.Generic.Dictionary<System.String, System.String[]> __Gen_Delegate_Imp2748()
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                System.Collections.Generic.Dictionary<System.String, System.String[]> gen_ret = (System.Collections.Generic.Dictionary<System.String, System.String[]>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<System.String, System.String[]>));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public System.String __Gen_Delegate_Imp2749(object p0, object[] p1)
            {
    #else
        public System.String __Gen_Delegate_Imp2749(object p0, object[] p1)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                if (p1 != null)
                {
                for (int _i = 0; _i < p1.Length; _i++)
                {
                    translator.PushAny(L, p1[_i]);
                }
                }
                PCall(L, 1 + (p1 != null ? p1.Length : 0), 1, errFunc);
                System.String gen_ret = XLua.LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public void __Gen_Delegate_Imp2750(object[] p0)
            {
    #else
        public void __Gen_Delegate_Imp2750(object[] p0)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                if (p0 != null)
                {
                for (int _i = 0; _i < p0.Length; _i++)
                {
                    translator.PushAny(L, p0[_i]);
                }
                }
                PCall(L, 0 + (p0 != null ? p0.Length : 0), 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public void __Gen_Delegate_Imp2751(UnityEngine.Bounds p0)
            {
    #else
        public void __Gen_Delegate_Imp2751(UnityEngine.Bounds p0)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineBounds(L, p0);
                PCall(L, 1, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public System.Int32 __Gen_Delegate_Imp2752(System.Char p0)
            {
    #else
        public System.Int32 __Gen_Delegate_Imp2752(System.Char p0)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, errFunc);
                System.Int32 gen_ret = XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public System.Char __Gen_Delegate_Imp2753(System.Int32 p0)
            {
    #else
        public System.Char __Gen_Delegate_Imp2753(System.Int32 p0)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, errFunc);
                System.Char gen_ret = (System.Char)XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public System.Int32 __Gen_Delegate_Imp2754(UnityEngine.Color p0)
            {
    #else
        public System.Int32 __Gen_Delegate_Imp2754(UnityEngine.Color p0)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineColor(L, p0);
                PCall(L, 1, 1, errFunc);
                System.Int32 gen_ret = XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public UnityEngine.Color __Gen_Delegate_Imp2755(System.UInt32 p0)
            {
    #else
        public UnityEngine.Color __Gen_Delegate_Imp2755(System.UInt32 p0)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                XLua.LuaDLL.Lua.xlua_pushuint(L, p0);
                PCall(L, 1, 1, errFunc);
                UnityEngine.Color gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public UnityEngine.Rect __Gen_Delegate_Imp2756(UnityEngine.Rect p0, System.Int32 p1, System.Int32 p2)
            {
    #else
        public UnityEngine.Rect __Gen_Delegate_Imp2756(UnityEngine.Rect p0, System.Int32 p1, System.Int32 p2)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                PCall(L, 3, 1, errFunc);
                UnityEngine.Rect gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public UnityEngine.Rect __Gen_Delegate_Imp2757(UnityEngine.Rect p0, System.Int32 p1, System.Int32 p2, System.Boolean p3)
            {
    #else
        public UnityEngine.Rect __Gen_Delegate_Imp2757(UnityEngine.Rect p0, System.Int32 p1, System.Int32 p2, System.Boolean p3)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p3);
                PCall(L, 4, 1, errFunc);
                UnityEngine.Rect gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public UnityEngine.Vector2 __Gen_Delegate_Imp2758(UnityEngine.Vector2 p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2, UnityEngine.Vector2 p3)
            {
    #else
        public UnityEngine.Vector2 __Gen_Delegate_Imp2758(UnityEngine.Vector2 p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2, UnityEngine.Vector2 p3)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineVector2(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                translator.PushUnityEngineVector2(L, p3);
                PCall(L, 4, 1, errFunc);
                UnityEngine.Vector2 gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public UnityEngine.Bounds __Gen_Delegate_Imp2759(object p0, System.Boolean p1)
            {
    #else
        public UnityEngine.Bounds __Gen_Delegate_Imp2759(object p0, System.Boolean p1)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p1);
                PCall(L, 2, 1, errFunc);
                UnityEngine.Bounds gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public UnityEngine.Bounds __Gen_Delegate_Imp2760(object p0, object p1)
            {
    #else
        public UnityEngine.Bounds __Gen_Delegate_Imp2760(object p0, object p1)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, errFunc);
                UnityEngine.Bounds gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public UnityEngine.Bounds __Gen_Delegate_Imp2761(object p0, object p1, System.Boolean p2)
            {
    #else
        public UnityEngine.Bounds __Gen_Delegate_Imp2761(object p0, object p1, System.Boolean p2)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
                PCall(L, 3, 1, errFunc);
                UnityEngine.Bounds gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public void __Gen_Delegate_Imp2762(object p0, System.Boolean p1, System.Boolean p2, ref UnityEngine.Matrix4x4 p3, ref UnityEngine.Vector3 p4, ref UnityEngine.Vector3 p5, ref System.Boolean p6)
            {
    #else
        public void __Gen_Delegate_Imp2762(object p0, System.Boolean p1, System.Boolean p2, ref UnityEngine.Matrix4x4 p3, ref UnityEngine.Vector3 p4, ref UnityEngine.Vector3 p5, ref System.Boolean p6)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
                translator.Push(L, p3);
                translator.PushUnityEngineVector3(L, p4);
                translator.PushUnityEngineVector3(L, p5);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p6);
                PCall(L, 7, 4, errFunc);
                translator.Get(L, errFunc + 1, out p3);
                translator.Get(L, errFunc + 2, out p4);
                translator.Get(L, errFunc + 3, out p5);
                p6 = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 4);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public UnityEngine.Vector3 __Gen_Delegate_Imp2763(ref UnityEngine.Vector3 p0, System.Single p1, System.Single p2)
            {
    #else
        public UnityEngine.Vector3 __Gen_Delegate_Imp2763(ref UnityEngine.Vector3 p0, System.Single p1, System.Single p2)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineVector3(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                PCall(L, 3, 2, errFunc);
                translator.Get(L, errFunc + 2, out p0);
                UnityEngine.Vector3 gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public UnityEngine.Vector2 __Gen_Delegate_Imp2764(ref UnityEngine.Vector2 p0, System.Single p1, System.Single p2)
            {
    #else
        public UnityEngine.Vector2 __Gen_Delegate_Imp2764(ref UnityEngine.Vector2 p0, System.Single p1, System.Single p2)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineVector2(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                PCall(L, 3, 2, errFunc);
                translator.Get(L, errFunc + 2, out p0);
                UnityEngine.Vector2 gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public System.Single __Gen_Delegate_Imp2765(System.Single p0, System.Single p1)
            {
    #else
        public System.Single __Gen_Delegate_Imp2765(System.Single p0, System.Single p1)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                PCall(L, 2, 1, errFunc);
                System.Single gen_ret = (System.Single)XLua.LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public System.Single __Gen_Delegate_Imp2766(System.Single p0, System.Single p1, System.Single p2, System.Single p3)
            {
    #else
        public System.Single __Gen_Delegate_Imp2766(System.Single p0, System.Single p1, System.Single p2, System.Single p3)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                PCall(L, 4, 1, errFunc);
                System.Single gen_ret = (System.Single)XLua.LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public UnityEngine.Vector2 __Gen_Delegate_Imp2767(UnityEngine.Vector2 p0, UnityEngine.Vector2 p1, System.Single p2, System.Single p3)
            {
    #else
        public UnityEngine.Vector2 __Gen_Delegate_Imp2767(UnityEngine.Vector2 p0, UnityEngine.Vector2 p1, System.Single p2, System.Single p3)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineVector2(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                PCall(L, 4, 1, errFunc);
                UnityEngine.Vector2 gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public UnityEngine.Vector3 __Gen_Delegate_Imp2768(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, System.Single p2, System.Single p3)
            {
    #else
        public UnityEngine.Vector3 __Gen_Delegate_Imp2768(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, System.Single p2, System.Single p3)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineVector3(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                PCall(L, 4, 1, errFunc);
                UnityEngine.Vector3 gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public UnityEngine.Quaternion __Gen_Delegate_Imp2769(UnityEngine.Quaternion p0, UnityEngine.Quaternion p1, System.Single p2, System.Single p3)
            {
    #else
        public UnityEngine.Quaternion __Gen_Delegate_Imp2769(UnityEngine.Quaternion p0, UnityEngine.Quaternion p1, System.Single p2, System.Single p3)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineQuaternion(L, p0);
                translator.PushUnityEngineQuaternion(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                PCall(L, 4, 1, errFunc);
                UnityEngine.Quaternion gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public System.Single __Gen_Delegate_Imp2770(UnityEngine.Vector2 p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2)
            {
    #else
        public System.Single __Gen_Delegate_Imp2770(UnityEngine.Vector2 p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineVector2(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                PCall(L, 3, 1, errFunc);
                System.Single gen_ret = (System.Single)XLua.LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public System.Single __Gen_Delegate_Imp2771(object p0, UnityEngine.Vector2 p1, object p2)
            {
    #else
        public System.Single __Gen_Delegate_Imp2771(object p0, UnityEngine.Vector2 p1, object p2)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                translator.PushAny(L, p2);
                PCall(L, 3, 1, errFunc);
                System.Single gen_ret = (System.Single)XLua.LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public UnityEngine.Vector2 __Gen_Delegate_Imp2772(UIWidget.Pivot p0)
            {
    #else
        public UnityEngine.Vector2 __Gen_Delegate_Imp2772(UIWidget.Pivot p0)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                PCall(L, 1, 1, errFunc);
                UnityEngine.Vector2 gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public UIWidget.Pivot __Gen_Delegate_Imp2773(UnityEngine.Vector2 p0)
            {
    #else
        public UIWidget.Pivot __Gen_Delegate_Imp2773(UnityEngine.Vector2 p0)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineVector2(L, p0);
                PCall(L, 1, 1, errFunc);
                UIWidget.Pivot gen_ret;translator.Get(L, errFunc + 1, out gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public void __Gen_Delegate_Imp2774(object p0, UIWidget.Pivot p1, System.Single p2, System.Single p3, System.Int32 p4, System.Int32 p5)
            {
    #else
        public void __Gen_Delegate_Imp2774(object p0, UIWidget.Pivot p1, System.Single p2, System.Single p3, System.Int32 p4, System.Int32 p5)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p5);
                PCall(L, 6, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public void __Gen_Delegate_Imp2775(object p0, UIWidget.Pivot p1, System.Single p2, System.Single p3, System.Int32 p4, System.Int32 p5, System.Int32 p6, System.Int32 p7)
            {
    #else
        public void __Gen_Delegate_Imp2775(object p0, UIWidget.Pivot p1, System.Single p2, System.Single p3, System.Int32 p4, System.Int32 p5, System.Int32 p6, System.Int32 p7)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p5);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p6);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p7);
                PCall(L, 8, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public void __Gen_Delegate_Imp2776(object p0, System.Single p1, System.Single p2, System.Single p3, System.Single p4, System.Int32 p5, System.Int32 p6)
            {
    #else
        public void __Gen_Delegate_Imp2776(object p0, System.Single p1, System.Single p2, System.Single p3, System.Single p4, System.Int32 p5, System.Int32 p6)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p4);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p5);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p6);
                PCall(L, 7, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
#if UNITY_WSA && !UNITY_EDITOR && !ENABLE_IL2CPP
            public void __Gen_Delegate_Imp2777(object p0, System.Single p1, System.Single p2, System.Single p3, System.Single p4, System.Int32 p5, System.Int32 p6, System.Int32 p7, System.Int32 p8)
            {
    #else
        public void __Gen_Delegate_Imp2777(object p0, System.Single p1, System.Single p2, System.Single p3, System.Single p4, System.Int32 p5, System.Int32 p6, System.Int32 p7, System.Int32 p8)
        {
    #endif
            lock(luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p4);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p5);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p6);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p7);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p8);
                PCall(L, 9, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
    }
}
