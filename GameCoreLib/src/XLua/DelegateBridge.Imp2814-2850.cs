#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using System.Collections.Generic;
using System;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {        
        public void __Gen_Delegate_Imp2814(object p0, object p1, object p2, float p3, float p4, float p5, float p6, float p7, float p8, float p9, float p10, UnityEngine.Color p11)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                            translator.PushAny(L, p1);
            
                            translator.PushAny(L, p2);
            
                    LuaAPI.lua_pushnumber(L, p3);
            
                    LuaAPI.lua_pushnumber(L, p4);
            
                    LuaAPI.lua_pushnumber(L, p5);
            
                    LuaAPI.lua_pushnumber(L, p6);
            
                    LuaAPI.lua_pushnumber(L, p7);
            
                    LuaAPI.lua_pushnumber(L, p8);
            
                    LuaAPI.lua_pushnumber(L, p9);
            
                    LuaAPI.lua_pushnumber(L, p10);
            
                            translator.PushUnityEngineColor(L, p11);
                    
			    PCall(L, 12, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
                
		    }
        }
        public BetterList<UIDrawCall> __Gen_Delegate_Imp2815()
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
			    PCall(L, 0, 1, errFunc);
                
            BetterList<UIDrawCall> __gen_ret = (BetterList<UIDrawCall>)translator.GetObject(L, errFunc + 1, typeof(BetterList<UIDrawCall>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public int[] __Gen_Delegate_Imp2816(object p0, int p1, int p2)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.xlua_pushinteger(L, p1);
            
                    LuaAPI.xlua_pushinteger(L, p2);
                    
			    PCall(L, 3, 1, errFunc);
                
            int[] __gen_ret = (int[])translator.GetObject(L, errFunc + 1, typeof(int[]));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public void __Gen_Delegate_Imp2817(object p0, int p1, UnityEngine.Vector4 p2, UnityEngine.Vector2 p3, float p4)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.xlua_pushinteger(L, p1);
            
                            translator.PushUnityEngineVector4(L, p2);
            
                            translator.PushUnityEngineVector2(L, p3);
            
                    LuaAPI.lua_pushnumber(L, p4);
                    
			    PCall(L, 5, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
                
		    }
        }
        
        public UIDrawCall __Gen_Delegate_Imp2818(object p0, object p1, object p2, object p3)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                            translator.PushAny(L, p1);
            
                            translator.PushAny(L, p2);
            
                            translator.PushAny(L, p3);
                    
			    PCall(L, 4, 1, errFunc);
                
            UIDrawCall __gen_ret = (UIDrawCall)translator.GetObject(L, errFunc + 1, typeof(UIDrawCall));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public UIDrawCall __Gen_Delegate_Imp2819(object p0, object p1, object p2, object p3, object p4)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                            translator.PushAny(L, p1);
            
                            translator.PushAny(L, p2);
            
                            translator.PushAny(L, p3);
            
                            translator.PushAny(L, p4);
                    
			    PCall(L, 5, 1, errFunc);
                
            UIDrawCall __gen_ret = (UIDrawCall)translator.GetObject(L, errFunc + 1, typeof(UIDrawCall));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public UIDrawCall __Gen_Delegate_Imp2820(object p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
                    
			    PCall(L, 1, 1, errFunc);
                
            UIDrawCall __gen_ret = (UIDrawCall)translator.GetObject(L, errFunc + 1, typeof(UIDrawCall));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public UIEventListener __Gen_Delegate_Imp2821(object p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
                    
			    PCall(L, 1, 1, errFunc);
                
            UIEventListener __gen_ret = (UIEventListener)translator.GetObject(L, errFunc + 1, typeof(UIEventListener));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public void __Gen_Delegate_Imp2822(object p0, UnityEngine.Matrix4x4 p1)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                            translator.Push(L, p1);
                    
			    PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
                
		    }
        }
        
        public UIRect __Gen_Delegate_Imp2823(object p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
                    
			    PCall(L, 1, 1, errFunc);
                
            UIRect __gen_ret = (UIRect)translator.GetObject(L, errFunc + 1, typeof(UIRect));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public UIRoot __Gen_Delegate_Imp2824(object p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
                    
			    PCall(L, 1, 1, errFunc);
                
            UIRoot __gen_ret = (UIRoot)translator.GetObject(L, errFunc + 1, typeof(UIRoot));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public UnityEngine.Vector3 __Gen_Delegate_Imp2825(object p0, object p1, object p2)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                            translator.PushAny(L, p1);
            
                            translator.PushAny(L, p2);
                    
			    PCall(L, 3, 1, errFunc);
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public void __Gen_Delegate_Imp2826(object p0, float p1, float p2, float p3, float p4, float p5, float p6)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.lua_pushnumber(L, p1);
            
                    LuaAPI.lua_pushnumber(L, p2);
            
                    LuaAPI.lua_pushnumber(L, p3);
            
                    LuaAPI.lua_pushnumber(L, p4);
            
                    LuaAPI.lua_pushnumber(L, p5);
            
                    LuaAPI.lua_pushnumber(L, p6);
                    
			    PCall(L, 7, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
                
		    }
        }
        
        public UIDrawCall.OnRenderCallback __Gen_Delegate_Imp2827(object p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
                    
			    PCall(L, 1, 1, errFunc);
                
            UIDrawCall.OnRenderCallback __gen_ret = translator.GetDelegate<UIDrawCall.OnRenderCallback>(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public void __Gen_Delegate_Imp2828(object p0, UnityEngine.Vector4 p1)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                            translator.PushUnityEngineVector4(L, p1);
                    
			    PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
                
		    }
        }
        
        public UIWidget.Pivot __Gen_Delegate_Imp2829(object p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
                    
			    PCall(L, 1, 1, errFunc);
                UIWidget.Pivot __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public void __Gen_Delegate_Imp2830(object p0, UIWidget.Pivot p1)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                            translator.Push(L, p1);
                    
			    PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
                
		    }
        }
        
        public SpringPosition __Gen_Delegate_Imp2831(object p0, UnityEngine.Vector3 p1, float p2)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                            translator.PushUnityEngineVector3(L, p1);
            
                    LuaAPI.lua_pushnumber(L, p2);
                    
			    PCall(L, 3, 1, errFunc);
                
            SpringPosition __gen_ret = (SpringPosition)translator.GetObject(L, errFunc + 1, typeof(SpringPosition));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public TweenAlpha __Gen_Delegate_Imp2832(object p0, float p1, float p2)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.lua_pushnumber(L, p1);
            
                    LuaAPI.lua_pushnumber(L, p2);
                    
			    PCall(L, 3, 1, errFunc);
                
            TweenAlpha __gen_ret = (TweenAlpha)translator.GetObject(L, errFunc + 1, typeof(TweenAlpha));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public TweenColor __Gen_Delegate_Imp2833(object p0, float p1, UnityEngine.Color p2)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.lua_pushnumber(L, p1);
            
                            translator.PushUnityEngineColor(L, p2);
                    
			    PCall(L, 3, 1, errFunc);
                
            TweenColor __gen_ret = (TweenColor)translator.GetObject(L, errFunc + 1, typeof(TweenColor));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public TweenFOV __Gen_Delegate_Imp2834(object p0, float p1, float p2)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.lua_pushnumber(L, p1);
            
                    LuaAPI.lua_pushnumber(L, p2);
                    
			    PCall(L, 3, 1, errFunc);
                
            TweenFOV __gen_ret = (TweenFOV)translator.GetObject(L, errFunc + 1, typeof(TweenFOV));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public TweenHeight __Gen_Delegate_Imp2835(object p0, float p1, int p2)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.lua_pushnumber(L, p1);
            
                    LuaAPI.xlua_pushinteger(L, p2);
                    
			    PCall(L, 3, 1, errFunc);
                
            TweenHeight __gen_ret = (TweenHeight)translator.GetObject(L, errFunc + 1, typeof(TweenHeight));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public TweenOrthoSize __Gen_Delegate_Imp2836(object p0, float p1, float p2)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.lua_pushnumber(L, p1);
            
                    LuaAPI.lua_pushnumber(L, p2);
                    
			    PCall(L, 3, 1, errFunc);
                
            TweenOrthoSize __gen_ret = (TweenOrthoSize)translator.GetObject(L, errFunc + 1, typeof(TweenOrthoSize));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public TweenPosition __Gen_Delegate_Imp2837(object p0, float p1, UnityEngine.Vector3 p2)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.lua_pushnumber(L, p1);
            
                            translator.PushUnityEngineVector3(L, p2);
                    
			    PCall(L, 3, 1, errFunc);
                
            TweenPosition __gen_ret = (TweenPosition)translator.GetObject(L, errFunc + 1, typeof(TweenPosition));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public TweenPosition __Gen_Delegate_Imp2838(object p0, float p1, UnityEngine.Vector3 p2, bool p3)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.lua_pushnumber(L, p1);
            
                            translator.PushUnityEngineVector3(L, p2);
            
                    LuaAPI.lua_pushboolean(L, p3);
                    
			    PCall(L, 4, 1, errFunc);
                
            TweenPosition __gen_ret = (TweenPosition)translator.GetObject(L, errFunc + 1, typeof(TweenPosition));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public TweenRotation __Gen_Delegate_Imp2839(object p0, float p1, UnityEngine.Quaternion p2)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.lua_pushnumber(L, p1);
            
                            translator.PushUnityEngineQuaternion(L, p2);
                    
			    PCall(L, 3, 1, errFunc);
                
            TweenRotation __gen_ret = (TweenRotation)translator.GetObject(L, errFunc + 1, typeof(TweenRotation));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public TweenScale __Gen_Delegate_Imp2840(object p0, float p1, UnityEngine.Vector3 p2)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.lua_pushnumber(L, p1);
            
                            translator.PushUnityEngineVector3(L, p2);
                    
			    PCall(L, 3, 1, errFunc);
                
            TweenScale __gen_ret = (TweenScale)translator.GetObject(L, errFunc + 1, typeof(TweenScale));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public TweenTransform __Gen_Delegate_Imp2841(object p0, float p1, object p2)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.lua_pushnumber(L, p1);
            
                            translator.PushAny(L, p2);
                    
			    PCall(L, 3, 1, errFunc);
                
            TweenTransform __gen_ret = (TweenTransform)translator.GetObject(L, errFunc + 1, typeof(TweenTransform));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public TweenTransform __Gen_Delegate_Imp2842(object p0, float p1, object p2, object p3)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.lua_pushnumber(L, p1);
            
                            translator.PushAny(L, p2);
            
                            translator.PushAny(L, p3);
                    
			    PCall(L, 4, 1, errFunc);
                
            TweenTransform __gen_ret = (TweenTransform)translator.GetObject(L, errFunc + 1, typeof(TweenTransform));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public TweenVolume __Gen_Delegate_Imp2843(object p0, float p1, float p2)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.lua_pushnumber(L, p1);
            
                    LuaAPI.lua_pushnumber(L, p2);
                    
			    PCall(L, 3, 1, errFunc);
                
            TweenVolume __gen_ret = (TweenVolume)translator.GetObject(L, errFunc + 1, typeof(TweenVolume));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public TweenWidth __Gen_Delegate_Imp2844(object p0, float p1, int p2)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                    LuaAPI.lua_pushnumber(L, p1);
            
                    LuaAPI.xlua_pushinteger(L, p2);
                    
			    PCall(L, 3, 1, errFunc);
                
            TweenWidth __gen_ret = (TweenWidth)translator.GetObject(L, errFunc + 1, typeof(TweenWidth));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public AnimationOrTween.Direction __Gen_Delegate_Imp2845(object p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
                    
			    PCall(L, 1, 1, errFunc);
                AnimationOrTween.Direction __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public List<UISpriteData> __Gen_Delegate_Imp2846(object p0)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
                    
			    PCall(L, 1, 1, errFunc);
                
            List<UISpriteData> __gen_ret = (List<UISpriteData>)translator.GetObject(L, errFunc + 1, typeof(List<UISpriteData>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public BetterList<string> __Gen_Delegate_Imp2847(object p0, object p1)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                            translator.PushAny(L, p1);
                    
			    PCall(L, 2, 1, errFunc);
                
            BetterList<string> __gen_ret = (BetterList<string>)translator.GetObject(L, errFunc + 1, typeof(BetterList<string>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public UnityEngine.Ray __Gen_Delegate_Imp2848()
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
			    PCall(L, 0, 1, errFunc);
                UnityEngine.Ray __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        public void __Gen_Delegate_Imp2849(object p0, UICamera.ControlScheme p1)
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                            translator.PushAny(L, p0);
            
                            translator.Push(L, p1);
                    
			    PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
                
		    }
        }
        
        public UICamera __Gen_Delegate_Imp2850()
        {
		    lock (luaEnv.luaEnvLock)
		    {
			    RealStatePtr L = luaEnv.rawL;
			    var translator = luaEnv.translator;
			    int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
			    PCall(L, 0, 1, errFunc);
                
            UICamera __gen_ret = (UICamera)translator.GetObject(L, errFunc + 1, typeof(UICamera));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
                
		    }
        }
        
        
        
        
        
        
    }

}
