/*
 * Calls one referenced Lua function through typed C# signatures. Every method follows the same
 * steps: take the environment's lock, push the shared error handler and the Lua function with
 * pcall_prepare, push the arguments in parameter order, run PCall with the argument and result
 * counts, then turn the single result, if there is one, back into the declared C# type. Object
 * arguments go through translator.PushAny, ints through xlua_pushinteger, longs through
 * lua_pushint64, floats through lua_pushnumber, Vector3 through its own push, and enums through
 * translator.Push. The lock serializes use of rawL across threads. Each method ends by resetting
 * the stack top to just below the error handler, so the stack height after a call matches the
 * height before it.
 */
using XLua;
using System.Collections.Generic;
using System;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Four arguments and no result. This method shows the stack bookkeeping that every method
        /// below repeats.
        /// </summary>
        public void __Gen_Delegate_Imp1045(object p0, object p1, int p2, UnityEngine.Vector3 p3)
        {
            // The lock covers the whole push, call, read and reset sequence. If another thread
            // pushed onto the same rawL between these steps, the indices computed from errFunc
            // would point at the wrong slots.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                // errFunc is the stack index of the error handler. Results are read from errFunc +
                // 1, so the Lua function sits just above it. For example, with 5 slots in use, the
                // handler lands at 6, the function at 7, and p0 to p3 at 8 to 11.
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                // The Vector3 uses its dedicated push rather than PushAny, even though the object
                // parameters around it all use PushAny.
                translator.PushUnityEngineVector3(L, p3);
                
                // The 4 must equal the number of pushes above, or Lua would treat the wrong slot
                // as the function. Zero results are requested because the delegate returns void,
                // so after the call only the handler remains above the old top.
                PCall(L, 4, 0, errFunc);
                
                // Drops the handler and anything above it, bringing the top back to 5 in the
                // example above. Without this reset, each call would leave a slot behind and the
                // stack would keep growing.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Three arguments and one result. The bool goes in as a Lua boolean, not as a number.
        /// </summary>
        public HKActivityBaseData __Gen_Delegate_Imp1046(object p0, int p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                // With one result requested, the call replaces the function and its three
                // arguments with a single value at errFunc + 1. The explicit cast throws
                // InvalidCastException if GetObject hands back an object that is not an
                // HKActivityBaseData.
                HKActivityBaseData __gen_ret = (HKActivityBaseData)translator.GetObject(L, errFunc + 1, typeof(HKActivityBaseData));
                // The result must be read before this reset, because lua_settop discards the slot
                // that holds it.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same steps with two arguments, an object and an int, and a table_activity result.
        /// </summary>
        public table_activity __Gen_Delegate_Imp1047(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                table_activity __gen_ret = (table_activity)translator.GetObject(L, errFunc + 1, typeof(table_activity));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Both arguments are typed as object here, so PushAny works only from their runtime values
        /// to decide their Lua form.
        /// </summary>
        public table_activity __Gen_Delegate_Imp1048(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                table_activity __gen_ret = (table_activity)translator.GetObject(L, errFunc + 1, typeof(table_activity));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The smallest shape in this group: one argument and one result, so PCall receives 1 and
        /// 1.
        /// </summary>
        public HKActivityBaseData __Gen_Delegate_Imp1049(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                HKActivityBaseData __gen_ret = (HKActivityBaseData)translator.GetObject(L, errFunc + 1, typeof(HKActivityBaseData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns an int array. As with the other reference results, the cast applies to whatever
        /// GetObject yields for slot errFunc + 1.
        /// </summary>
        public int[] __Gen_Delegate_Imp1050(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                int[] __gen_ret = (int[])translator.GetObject(L, errFunc + 1, typeof(int[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public HKActivityState __Gen_Delegate_Imp1051(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                // The enum result is filled through translator.Get with an out variable instead of
                // GetObject plus a cast.
                HKActivityState __gen_ret;
                // The result slot is still errFunc + 1, just as in the methods that use GetObject.
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The enum argument goes through translator.Push, the push-side counterpart of the Get
        /// above. Zero results are requested, so no read happens before the reset.
        /// </summary>
        public void __Gen_Delegate_Imp1052(object p0, HKActivityState p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 0, errFunc);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The full generic type appears twice, in the cast and in the typeof given to GetObject.
        /// Both must name the same type, or the cast fails at run time.
        /// </summary>
        public System.Collections.Generic.List<table_allactivity> __Gen_Delegate_Imp1053(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                System.Collections.Generic.List<table_allactivity> __gen_ret = (System.Collections.Generic.List<table_allactivity>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_allactivity>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same argument list as the method above, but it yields a single table_allactivity instead
        /// of a list of them.
        /// </summary>
        public table_allactivity __Gen_Delegate_Imp1054(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                table_allactivity __gen_ret = (table_allactivity)translator.GetObject(L, errFunc + 1, typeof(table_allactivity));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same arguments as __Gen_Delegate_Imp1046 but requests no result, so PCall gets 3 and 0
        /// and the reset follows the call directly.
        /// </summary>
        public void __Gen_Delegate_Imp1055(object p0, int p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                
                PCall(L, 3, 0, errFunc);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The two ints are pushed in parameter order, so p1 becomes the second Lua argument and p2
        /// the third. Swapping these pushes would swap them on the Lua side.
        /// </summary>
        public table_activity __Gen_Delegate_Imp1056(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                table_activity __gen_ret = (table_activity)translator.GetObject(L, errFunc + 1, typeof(table_activity));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and an int in, one welfareData out, read from errFunc + 1 before the stack is
        /// reset.
        /// </summary>
        public welfareData __Gen_Delegate_Imp1057(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                welfareData __gen_ret = (welfareData)translator.GetObject(L, errFunc + 1, typeof(welfareData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One argument, and a Dictionary keyed by int as the result. The typeof given to GetObject
        /// names the same dictionary type as the cast.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, welfareData> __Gen_Delegate_Imp1058(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                System.Collections.Generic.Dictionary<int, welfareData> __gen_ret = (System.Collections.Generic.Dictionary<int, welfareData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, welfareData>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and an int in, an HKActivity3DModelVo out. The steps and stack indices are the
        /// same as in the other one-result methods.
        /// </summary>
        public HKActivity3DModelVo __Gen_Delegate_Imp1059(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                HKActivity3DModelVo __gen_ret = (HKActivity3DModelVo)translator.GetObject(L, errFunc + 1, typeof(HKActivity3DModelVo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The result is a list of the enum HKUIDefine.WindowType. It is read through GetObject and
        /// a cast, not the translator.Get path used for a single enum.
        /// </summary>
        public System.Collections.Generic.List<HKUIDefine.WindowType> __Gen_Delegate_Imp1060(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                System.Collections.Generic.List<HKUIDefine.WindowType> __gen_ret = (System.Collections.Generic.List<HKUIDefine.WindowType>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKUIDefine.WindowType>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same two arguments as __Gen_Delegate_Imp1059, with a Dictionary&lt;int,
        /// HKActivityData&gt; as the result.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, HKActivityData> __Gen_Delegate_Imp1061(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                System.Collections.Generic.Dictionary<int, HKActivityData> __gen_ret = (System.Collections.Generic.Dictionary<int, HKActivityData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, HKActivityData>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One argument, returning a list of HKWelfareData.
        /// </summary>
        public System.Collections.Generic.List<HKWelfareData> __Gen_Delegate_Imp1062(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                System.Collections.Generic.List<HKWelfareData> __gen_ret = (System.Collections.Generic.List<HKWelfareData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKWelfareData>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same return type as the method above. The extra int argument raises PCall's argument
        /// count from 1 to 2.
        /// </summary>
        public System.Collections.Generic.List<HKWelfareData> __Gen_Delegate_Imp1063(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                System.Collections.Generic.List<HKWelfareData> __gen_ret = (System.Collections.Generic.List<HKWelfareData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKWelfareData>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments, both through PushAny, and one HKAudioLocalItem result.
        /// </summary>
        public HKAudioLocalItem __Gen_Delegate_Imp1064(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                HKAudioLocalItem __gen_ret = (HKAudioLocalItem)translator.GetObject(L, errFunc + 1, typeof(HKAudioLocalItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One argument and an AudioObject result. The next three methods return the same type with
        /// more arguments.
        /// </summary>
        public AudioObject __Gen_Delegate_Imp1065(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                AudioObject __gen_ret = (AudioObject)translator.GetObject(L, errFunc + 1, typeof(AudioObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The float goes through lua_pushnumber as a Lua number. For example, 0.1f arrives as its
        /// widened value, about 0.100000001, not exactly 0.1.
        /// </summary>
        public AudioObject __Gen_Delegate_Imp1066(object p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                AudioObject __gen_ret = (AudioObject)translator.GetObject(L, errFunc + 1, typeof(AudioObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three arguments: two objects, then a float, matching the 3 passed to PCall.
        /// </summary>
        public AudioObject __Gen_Delegate_Imp1067(object p0, object p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                AudioObject __gen_ret = (AudioObject)translator.GetObject(L, errFunc + 1, typeof(AudioObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The Vector3 is pushed between the object and the float, so it is the second Lua
        /// argument.
        /// </summary>
        public AudioObject __Gen_Delegate_Imp1068(object p0, UnityEngine.Vector3 p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                AudioObject __gen_ret = (AudioObject)translator.GetObject(L, errFunc + 1, typeof(AudioObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The int comes first here, so Lua sees a number as its first argument, ahead of the
        /// object. No result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp1069(int p0, object p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                LuaAPI.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                
                PCall(L, 3, 0, errFunc);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// An object and an int in, a UnityEngine.GameObject out through GetObject and a cast.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp1070(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and an HKSpriteDefine.HKDisableAction enum in, a bool out.
        /// </summary>
        public bool __Gen_Delegate_Imp1071(object p0, HKSpriteDefine.HKDisableAction p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                // lua_toboolean follows Lua truthiness: only nil and false give false. A Lua
                // function returning 0 therefore yields true here, and one returning nothing
                // yields false, because the single requested result is filled with nil.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same bool conversion as the method above, with an HKBuffDefine.HKBuffType enum as the
        /// second argument.
        /// </summary>
        public bool __Gen_Delegate_Imp1072(object p0, HKBuffDefine.HKBuffType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four arguments and no result. The long gets its own push, separate from the integer push
        /// used for the two ints before it.
        /// </summary>
        public void __Gen_Delegate_Imp1073(object p0, int p1, int p2, long p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                // lua_pushint64 keeps all 64 bits, so a value such as 5000000000, which is above
                // the int range, reaches Lua intact.
                LuaAPI.lua_pushint64(L, p3);
                
                PCall(L, 4, 0, errFunc);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two objects, then a long through lua_pushint64, with no result. PCall gets 3 and 0.
        /// </summary>
        public void __Gen_Delegate_Imp1074(object p0, object p1, long p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushint64(L, p2);
                
                PCall(L, 3, 0, errFunc);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// One argument and a table_bullet result.
        /// </summary>
        public table_bullet __Gen_Delegate_Imp1075(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                table_bullet __gen_ret = (table_bullet)translator.GetObject(L, errFunc + 1, typeof(table_bullet));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The result is a System.Type, read through GetObject with typeof(System.Type) and then
        /// cast.
        /// </summary>
        public System.Type __Gen_Delegate_Imp1076(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                System.Type __gen_ret = (System.Type)translator.GetObject(L, errFunc + 1, typeof(System.Type));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One argument and an HKBulletL result. The next method returns the same type with two
        /// arguments.
        /// </summary>
        public HKBulletL __Gen_Delegate_Imp1077(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                HKBulletL __gen_ret = (HKBulletL)translator.GetObject(L, errFunc + 1, typeof(HKBulletL));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments and one HKBulletL result.
        /// </summary>
        public HKBulletL __Gen_Delegate_Imp1078(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                HKBulletL __gen_ret = (HKBulletL)translator.GetObject(L, errFunc + 1, typeof(HKBulletL));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same arguments as the method above, but the result is an HKSpriteL.
        /// </summary>
        public HKSpriteL __Gen_Delegate_Imp1079(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                HKSpriteL __gen_ret = (HKSpriteL)translator.GetObject(L, errFunc + 1, typeof(HKSpriteL));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five arguments and no result: three objects through PushAny, then two floats through
        /// lua_pushnumber.
        /// </summary>
        public void __Gen_Delegate_Imp1080(object p0, object p1, object p2, float p3, float p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                
                // The 5 must match the five pushes above. After the call only the handler remains
                // above the old top, and the reset removes it.
                PCall(L, 5, 0, errFunc);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four object arguments, all through PushAny, and one HKBulletL result read from errFunc +
        /// 1.
        /// </summary>
        public HKBulletL __Gen_Delegate_Imp1081(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                
                PCall(L, 4, 1, errFunc);
                
                
                HKBulletL __gen_ret = (HKBulletL)translator.GetObject(L, errFunc + 1, typeof(HKBulletL));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One argument and a list of HKChatVo as the result. The value is read before the reset,
        /// then returned after the stack has been restored.
        /// </summary>
        public System.Collections.Generic.List<HKChatVo> __Gen_Delegate_Imp1082(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                System.Collections.Generic.List<HKChatVo> __gen_ret = (System.Collections.Generic.List<HKChatVo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKChatVo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
