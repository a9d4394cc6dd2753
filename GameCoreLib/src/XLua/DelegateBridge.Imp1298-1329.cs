using System;
using XLua;
using System.Collections.Generic;
using UnityEngine;
using RealStatePtr = System.IntPtr;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        
        public HKPlotNpcL __Gen_Delegate_Imp1298(object p0, int p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            translator.PushUnityEngineVector3(L, p3);
            
            
            PCall(L, 4, 1, oldTop);
            HKPlotNpcL __gen_ret = (HKPlotNpcL)translator.GetObject(L, oldTop + 1, typeof(HKPlotNpcL));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public HKPlayerL __Gen_Delegate_Imp1299(object p0, object p1, HKSpriteDefine.HKPlayerState p2, UnityEngine.Vector3 p3, bool p4)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.Push(L, p2);
            translator.PushUnityEngineVector3(L, p3);
            LuaAPI.lua_pushboolean(L, p4);
            
            
            PCall(L, 5, 1, oldTop);
            HKPlayerL __gen_ret = (HKPlayerL)translator.GetObject(L, oldTop + 1, typeof(HKPlayerL));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public HKSpriteMonsterL __Gen_Delegate_Imp1300(object p0, int p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3, int p4, bool p5)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            translator.PushUnityEngineVector3(L, p3);
            LuaAPI.xlua_pushinteger(L, p4);
            LuaAPI.lua_pushboolean(L, p5);
            
            
            PCall(L, 6, 1, oldTop);
            HKSpriteMonsterL __gen_ret = (HKSpriteMonsterL)translator.GetObject(L, oldTop + 1, typeof(HKSpriteMonsterL));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public HKSpriteMonsterL __Gen_Delegate_Imp1301(object p0, object p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3, int p4, bool p5)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            translator.PushUnityEngineVector3(L, p3);
            LuaAPI.xlua_pushinteger(L, p4);
            LuaAPI.lua_pushboolean(L, p5);
            
            
            PCall(L, 6, 1, oldTop);
            HKSpriteMonsterL __gen_ret = (HKSpriteMonsterL)translator.GetObject(L, oldTop + 1, typeof(HKSpriteMonsterL));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public HKSpriteL __Gen_Delegate_Imp1302(object p0, object p1, object p2, object p3)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            
            
            PCall(L, 4, 1, oldTop);
            HKSpriteL __gen_ret = (HKSpriteL)translator.GetObject(L, oldTop + 1, typeof(HKSpriteL));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public HKPlayerL __Gen_Delegate_Imp1303(object p0, object p1, UnityEngine.Vector3 p2, bool p3, bool p4, object p5)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            LuaAPI.lua_pushboolean(L, p3);
            LuaAPI.lua_pushboolean(L, p4);
            translator.PushAny(L, p5);
            
            
            PCall(L, 6, 1, oldTop);
            HKPlayerL __gen_ret = (HKPlayerL)translator.GetObject(L, oldTop + 1, typeof(HKPlayerL));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public HKPlayerL __Gen_Delegate_Imp1304(object p0, object p1, UnityEngine.Vector3 p2, object p3, object p4)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
            
            
            PCall(L, 5, 1, oldTop);
            HKPlayerL __gen_ret = (HKPlayerL)translator.GetObject(L, oldTop + 1, typeof(HKPlayerL));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public HKPlayerL __Gen_Delegate_Imp1305(object p0, object p1, UnityEngine.Vector3 p2, object p3, object p4, object p5)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
            translator.PushAny(L, p5);
            
            
            PCall(L, 6, 1, oldTop);
            HKPlayerL __gen_ret = (HKPlayerL)translator.GetObject(L, oldTop + 1, typeof(HKPlayerL));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public HKSpriteMonsterL __Gen_Delegate_Imp1306(object p0, object p1, UnityEngine.Vector3 p2)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            
            
            PCall(L, 3, 1, oldTop);
            HKSpriteMonsterL __gen_ret = (HKSpriteMonsterL)translator.GetObject(L, oldTop + 1, typeof(HKSpriteMonsterL));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public UnityEngine.GameObject __Gen_Delegate_Imp1307(object p0, object p1, int p2)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            
            PCall(L, 3, 1, oldTop);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, oldTop + 1, typeof(UnityEngine.GameObject));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public HKSpriteL __Gen_Delegate_Imp1308(object p0, object p1, object p2)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            
            
            PCall(L, 3, 1, oldTop);
            HKSpriteL __gen_ret = (HKSpriteL)translator.GetObject(L, oldTop + 1, typeof(HKSpriteL));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public HKSpriteL __Gen_Delegate_Imp1309(object p0, object p1, float p2, float p3, object p4, HKSpriteDefine.HKSpritePower p5)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaAPI.lua_pushnumber(L, p2);
            LuaAPI.lua_pushnumber(L, p3);
            translator.PushAny(L, p4);
            translator.Push(L, p5);
            
            
            PCall(L, 6, 1, oldTop);
            HKSpriteL __gen_ret = (HKSpriteL)translator.GetObject(L, oldTop + 1, typeof(HKSpriteL));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public System.Collections.Generic.List<HKSpriteL> __Gen_Delegate_Imp1310(object p0, object p1, float p2, float p3, object p4, HKSpriteDefine.HKSpritePower p5)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaAPI.lua_pushnumber(L, p2);
            LuaAPI.lua_pushnumber(L, p3);
            translator.PushAny(L, p4);
            translator.Push(L, p5);
            
            
            PCall(L, 6, 1, oldTop);
            System.Collections.Generic.List<HKSpriteL> __gen_ret = (System.Collections.Generic.List<HKSpriteL>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<HKSpriteL>));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public System.Collections.Generic.List<HKSpriteL> __Gen_Delegate_Imp1311(object p0, object p1, float p2, float p3, float p4, object p5, HKSpriteDefine.HKSpritePower p6)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaAPI.lua_pushnumber(L, p2);
            LuaAPI.lua_pushnumber(L, p3);
            LuaAPI.lua_pushnumber(L, p4);
            translator.PushAny(L, p5);
            translator.Push(L, p6);
            
            
            PCall(L, 7, 1, oldTop);
            System.Collections.Generic.List<HKSpriteL> __gen_ret = (System.Collections.Generic.List<HKSpriteL>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<HKSpriteL>));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public UnityEngine.GameObject __Gen_Delegate_Imp1312(object p0, object p1, object p2, UnityEngine.Vector3 p3, bool p4)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushUnityEngineVector3(L, p3);
            LuaAPI.lua_pushboolean(L, p4);
            
            
            PCall(L, 5, 1, oldTop);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, oldTop + 1, typeof(UnityEngine.GameObject));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public BuffTriggerEffect __Gen_Delegate_Imp1313(object p0, object p1, UnityEngine.Vector3 p2, float p3)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            LuaAPI.lua_pushnumber(L, p3);
            
            
            PCall(L, 4, 1, oldTop);
            BuffTriggerEffect __gen_ret = (BuffTriggerEffect)translator.GetObject(L, oldTop + 1, typeof(BuffTriggerEffect));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public System.Collections.Generic.List<HKSpriteL> __Gen_Delegate_Imp1314(object p0, object p1, HKSpellDefine.AttackRangeType p2, object p3, object p4, HKSpriteDefine.HKSpritePower p5)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.Push(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
            translator.Push(L, p5);
            
            
            PCall(L, 6, 1, oldTop);
            System.Collections.Generic.List<HKSpriteL> __gen_ret = (System.Collections.Generic.List<HKSpriteL>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<HKSpriteL>));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public System.Collections.Generic.List<HKSpriteL> __Gen_Delegate_Imp1315(object p0, object p1, object p2, HKSpriteDefine.HKSpritePower p3)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.Push(L, p3);
            
            
            PCall(L, 4, 1, oldTop);
            System.Collections.Generic.List<HKSpriteL> __gen_ret = (System.Collections.Generic.List<HKSpriteL>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<HKSpriteL>));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public System.Collections.Generic.List<HKSpriteL> __Gen_Delegate_Imp1316(object p0, object p1, object p2, HKSpellDefine.AttackRangeType p3, object p4)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.Push(L, p3);
            translator.PushAny(L, p4);
            
            
            PCall(L, 5, 1, oldTop);
            System.Collections.Generic.List<HKSpriteL> __gen_ret = (System.Collections.Generic.List<HKSpriteL>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<HKSpriteL>));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public System.Collections.Generic.List<HKSpriteL> __Gen_Delegate_Imp1317(object p0)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            
            
            PCall(L, 1, 1, oldTop);
            System.Collections.Generic.List<HKSpriteL> __gen_ret = (System.Collections.Generic.List<HKSpriteL>)translator.GetObject(L, oldTop + 1, typeof(System.Collections.Generic.List<HKSpriteL>));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public HKHeroL __Gen_Delegate_Imp1318(object p0, int p1)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            
            PCall(L, 2, 1, oldTop);
            HKHeroL __gen_ret = (HKHeroL)translator.GetObject(L, oldTop + 1, typeof(HKHeroL));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public UnityEngine.GameObject __Gen_Delegate_Imp1319(object p0, HKSpriteDefine.HKPlayerState p1)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            
            PCall(L, 2, 1, oldTop);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, oldTop + 1, typeof(UnityEngine.GameObject));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public void __Gen_Delegate_Imp1320(HKSpriteDefine.HKPlayerState p0, object p1)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            
            
            PCall(L, 2, 0, oldTop);
            
            
            LuaAPI.lua_settop(L, oldTop - 1);
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public HKSpriteMonsterL __Gen_Delegate_Imp1321(object p0, object p1, object p2)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            
            
            PCall(L, 3, 1, oldTop);
            HKSpriteMonsterL __gen_ret = (HKSpriteMonsterL)translator.GetObject(L, oldTop + 1, typeof(HKSpriteMonsterL));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public UnityEngine.Vector3 __Gen_Delegate_Imp1322(object p0, float p1, int p2, float p3, int p4)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            LuaAPI.lua_pushnumber(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            LuaAPI.lua_pushnumber(L, p3);
            LuaAPI.xlua_pushinteger(L, p4);
            
            
            PCall(L, 5, 1, oldTop);
            UnityEngine.Vector3 __gen_ret;translator.Get(L, oldTop + 1, out __gen_ret);
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public void __Gen_Delegate_Imp1323(object p0, UnityEngine.Vector3 p1, float p2, byte p3)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            LuaAPI.lua_pushnumber(L, p2);
            LuaAPI.xlua_pushinteger(L, p3);
            
            
            PCall(L, 4, 0, oldTop);
            
            
            LuaAPI.lua_settop(L, oldTop - 1);
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public void __Gen_Delegate_Imp1324(object p0, UnityEngine.Vector3 p1, byte p2, object p3)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            translator.PushAny(L, p3);
            
            
            PCall(L, 4, 0, oldTop);
            
            
            LuaAPI.lua_settop(L, oldTop - 1);
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public ShopItemModel __Gen_Delegate_Imp1325(object p0, object p1)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            
            PCall(L, 2, 1, oldTop);
            ShopItemModel __gen_ret = (ShopItemModel)translator.GetObject(L, oldTop + 1, typeof(ShopItemModel));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public ShopItemModel __Gen_Delegate_Imp1326(object p0, int p1)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            
            PCall(L, 2, 1, oldTop);
            ShopItemModel __gen_ret = (ShopItemModel)translator.GetObject(L, oldTop + 1, typeof(ShopItemModel));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public ShopItemModel __Gen_Delegate_Imp1327(object p0)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            
            
            PCall(L, 1, 1, oldTop);
            ShopItemModel __gen_ret = (ShopItemModel)translator.GetObject(L, oldTop + 1, typeof(ShopItemModel));
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public int __Gen_Delegate_Imp1328(object p0, HKSpriteDefine.HKPlayerState p1)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            
            PCall(L, 2, 1, oldTop);
            int __gen_ret = LuaAPI.xlua_tointeger(L, oldTop + 1);
            LuaAPI.lua_settop(L, oldTop - 1);
            
            
            return __gen_ret;
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
        
        public void __Gen_Delegate_Imp1329(object p0, HKSpriteDefine.HKPlayerState p1, object p2, int p3)
        {
        #if THREAD_SAFT || HOTFIX_ENABLE
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try {
        #endif
            RealStatePtr L = luaEnv.rawL;
            int oldTop = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            translator.PushAny(L, p2);
            LuaAPI.xlua_pushinteger(L, p3);
            
            
            PCall(L, 4, 0, oldTop);
            
            
            LuaAPI.lua_settop(L, oldTop - 1);
        #if THREAD_SAFT || HOTFIX_ENABLE
            } finally {
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        #endif
        }
    }
}
