/*
 * Lets C# code call Lua functions through a shared Lua state, with each method handling one
 * combination of parameter and return types. Every method follows the same sequence. It takes the
 * environment lock, calls pcall_prepare, pushes its arguments left to right, and calls PCall with
 * the argument and result counts. It then reads any single result at errFunc + 1 and resets the
 * stack top to errFunc - 1. All methods share luaEnv.rawL, luaEnv.translator, errorFuncRef and
 * luaReference, so they must never run on the shared state without the lock.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using UObject = UnityEngine.Object;
using Object = System.Object;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with two integers and converts its one result to
        /// HKEffectDataBase. The other methods follow the same pattern: lock, prepare, push, call,
        /// read and restore. Only the pushed types, the counts given to PCall and the way the
        /// result is read change from one method to the next.
        /// </summary>
        public HKEffectDataBase __Gen_Delegate_Imp1228(int p0, int p1)
        {
            // Every method locks the same luaEnvLock, because a Lua state cannot be used from two
            // threads at once. Pushing, calling, reading and restoring the stack must all happen
            // inside this one lock, or another thread's values could land between them.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // errFunc is the stack index that pcall_prepare returns. The code reads the result
                // one slot above it and restores the stack to one slot below it. So the error
                // handler sits at errFunc, and the called function sits at errFunc + 1.
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // The order of the pushes is the order of the Lua parameters. Swapping these two
                // lines would swap p0 and p1 on the Lua side without any error.
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);

                // The argument count must equal the number of values pushed since pcall_prepare,
                // which is two here. The 1 asks for one result. Adding a parameter without raising
                // the count would shift which values the Lua function receives.
                PCall(L, 2, 1, errFunc);
                // After the call, the result takes the slot where the function was, errFunc + 1.
                // If GetObject returns an object of another type, the explicit cast throws
                // InvalidCastException.
                HKEffectDataBase __gen_ret = (HKEffectDataBase)translator.GetObject(L, errFunc + 1, typeof(HKEffectDataBase));
                // Resetting the top to errFunc - 1 drops the error handler and the result
                // together. For example, with errFunc = 4, the function sat at 5 and the arguments
                // at 6 and 7. After the call the result is at 5, and settop(3) returns the stack
                // to its height before pcall_prepare.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two arbitrary objects and expects a nested dictionary back: integer keys leading
        /// to dictionaries of integer keys leading to HKAttackParams lists.
        /// </summary>
        public Dictionary<int, Dictionary<int, List<HKAttackParams>>> __Gen_Delegate_Imp1229(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // PushAny takes a plain object and chooses how to push it from the value's runtime
                // type. This is why object parameters need no type-specific push call.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);

                PCall(L, 2, 1, errFunc);
                // The Lua result has to be something the translator can produce as this exact
                // nested dictionary type. Otherwise the cast on this line fails.
                Dictionary<int, Dictionary<int, List<HKAttackParams>>> __gen_ret = (Dictionary<int, Dictionary<int, List<HKAttackParams>>>)translator.GetObject(L, errFunc + 1, typeof(Dictionary<int, Dictionary<int, List<HKAttackParams>>>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Has the same nested dictionary result as Imp1229, but the Lua function receives only one
        /// object argument.
        /// </summary>
        public Dictionary<int, Dictionary<int, List<HKAttackParams>>> __Gen_Delegate_Imp1230(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);

                PCall(L, 1, 1, errFunc);
                Dictionary<int, Dictionary<int, List<HKAttackParams>>> __gen_ret = (Dictionary<int, Dictionary<int, List<HKAttackParams>>>)translator.GetObject(L, errFunc + 1, typeof(Dictionary<int, Dictionary<int, List<HKAttackParams>>>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns nothing, so the Lua function's results are not read. The stack is still reset
        /// afterwards to remove the error handler.
        /// </summary>
        public void __Gen_Delegate_Imp1231(object p0, bool p1, int p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // Booleans go through lua_pushboolean, so Lua receives true or false rather than a
                // number.
                LuaAPI.lua_pushboolean(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                

                // The four pushes match the count of 4. Passing 0 as the result count means
                // nothing is left above the error handler for this method to read.
                PCall(L, 4, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes six arguments of mixed kinds and converts the single result to HKBuffL. The Int64
        /// is pushed separately from the two ints.
        /// </summary>
        public HKBuffL __Gen_Delegate_Imp1232(object p0, int p1, int p2, Int64 p3, object p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                // Int64 uses lua_pushint64 rather than xlua_pushinteger, which these methods use
                // for 32-bit int parameters. This keeps all 64 bits of p3.
                LuaAPI.lua_pushint64(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);

                // Six values were pushed: p0, p1, p2, p3, p4 and p5. The count here must stay 6
                // for every one of them to reach Lua.
                PCall(L, 6, 1, errFunc);
                HKBuffL __gen_ret = (HKBuffL)translator.GetObject(L, errFunc + 1, typeof(HKBuffL));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Works like Imp1232 without the Int64: one object, two ints and two more objects are
        /// passed, and the result is converted to HKBuffL.
        /// </summary>
        public HKBuffL __Gen_Delegate_Imp1233(object p0, int p1, int p2, object p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);

                PCall(L, 5, 1, errFunc);
                HKBuffL __gen_ret = (HKBuffL)translator.GetObject(L, errFunc + 1, typeof(HKBuffL));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes three objects, all through PushAny, and reads one HKBuffL result.
        /// </summary>
        public HKBuffL __Gen_Delegate_Imp1234(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);

                PCall(L, 3, 1, errFunc);
                HKBuffL __gen_ret = (HKBuffL)translator.GetObject(L, errFunc + 1, typeof(HKBuffL));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and one integer, and reads one HKBuffL result.
        /// </summary>
        public HKBuffL __Gen_Delegate_Imp1235(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);

                PCall(L, 2, 1, errFunc);
                HKBuffL __gen_ret = (HKBuffL)translator.GetObject(L, errFunc + 1, typeof(HKBuffL));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a single object and converts the one result to HKSpriteUI. Several of the methods
        /// below have this same shape and differ only in the type they convert to.
        /// </summary>
        public HKSpriteUI __Gen_Delegate_Imp1236(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);

                PCall(L, 1, 1, errFunc);
                HKSpriteUI __gen_ret = (HKSpriteUI)translator.GetObject(L, errFunc + 1, typeof(HKSpriteUI));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a single object and converts the result to HKEventDispatcher.
        /// </summary>
        public HKEventDispatcher __Gen_Delegate_Imp1237(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);

                PCall(L, 1, 1, errFunc);
                HKEventDispatcher __gen_ret = (HKEventDispatcher)translator.GetObject(L, errFunc + 1, typeof(HKEventDispatcher));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a single object and converts the result to HKAi_Behavior.
        /// </summary>
        public HKAi_Behavior __Gen_Delegate_Imp1238(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);

                PCall(L, 1, 1, errFunc);
                HKAi_Behavior __gen_ret = (HKAi_Behavior)translator.GetObject(L, errFunc + 1, typeof(HKAi_Behavior));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a single object and converts the result to HKSpriteAR.
        /// </summary>
        public HKSpriteAR __Gen_Delegate_Imp1239(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);

                PCall(L, 1, 1, errFunc);
                HKSpriteAR __gen_ret = (HKSpriteAR)translator.GetObject(L, errFunc + 1, typeof(HKSpriteAR));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a single object and converts the result to HKPlayAction.
        /// </summary>
        public HKPlayAction __Gen_Delegate_Imp1240(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);

                PCall(L, 1, 1, errFunc);
                HKPlayAction __gen_ret = (HKPlayAction)translator.GetObject(L, errFunc + 1, typeof(HKPlayAction));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a single object and expects a Dictionary&lt;int, HKSpellDataL&gt; from the Lua
        /// function.
        /// </summary>
        public Dictionary<int, HKSpellDataL> __Gen_Delegate_Imp1241(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);

                PCall(L, 1, 1, errFunc);
                Dictionary<int, HKSpellDataL> __gen_ret = (Dictionary<int, HKSpellDataL>)translator.GetObject(L, errFunc + 1, typeof(Dictionary<int, HKSpellDataL>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a single object and converts the result to HKSpriteBuff.
        /// </summary>
        public HKSpriteBuff __Gen_Delegate_Imp1242(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);

                PCall(L, 1, 1, errFunc);
                HKSpriteBuff __gen_ret = (HKSpriteBuff)translator.GetObject(L, errFunc + 1, typeof(HKSpriteBuff));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns nothing. Its last parameter is a nullable Vector3, which goes through PushAny
        /// rather than the dedicated Vector3 push.
        /// </summary>
        public void __Gen_Delegate_Imp1243(object p0, object p1, bool p2, UnityEngine.Vector3? p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                // Passing a Vector3? as object boxes it. A nullable with no value boxes to a null
                // reference, and one with a value boxes to a plain Vector3. PushAny therefore gets
                // either null or a Vector3.
                translator.PushAny(L, p3);
                

                PCall(L, 4, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Asks the Lua function for a nullable Vector3, so a caller can tell "no vector" apart
        /// from a real one.
        /// </summary>
        public UnityEngine.Vector3? __Gen_Delegate_Imp1244(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);

                PCall(L, 1, 1, errFunc);
                // Reads through the translator's Get overload with an out Vector3? instead of
                // GetObject plus a cast.
                translator.Get(L, errFunc + 1, out UnityEngine.Vector3? __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and two integers, and converts the result to HKSpellDataL.
        /// </summary>
        public HKSpellDataL __Gen_Delegate_Imp1245(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);

                PCall(L, 3, 1, errFunc);
                HKSpellDataL __gen_ret = (HKSpellDataL)translator.GetObject(L, errFunc + 1, typeof(HKSpellDataL));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and one integer, and converts the result to HKSpellDataL.
        /// </summary>
        public HKSpellDataL __Gen_Delegate_Imp1246(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);

                PCall(L, 2, 1, errFunc);
                HKSpellDataL __gen_ret = (HKSpellDataL)translator.GetObject(L, errFunc + 1, typeof(HKSpellDataL));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns nothing and passes one object followed by four floats.
        /// </summary>
        public void __Gen_Delegate_Imp1247(object p0, float p1, float p2, float p3, float p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // lua_pushnumber takes each float as a double. The float's rounding error is
                // carried across: for example, 0.1f arrives in Lua as 0.10000000149011612, not
                // 0.1.
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);

                PCall(L, 5, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns a bool built from the Lua function's single result.
        /// </summary>
        public bool __Gen_Delegate_Imp1248(object p0, object p1, float p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                

                PCall(L, 4, 1, errFunc);
                // lua_toboolean follows Lua truth rules: only nil and false become false. A Lua
                // function returning 0 or an empty string therefore makes this method return true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns nothing and passes an object, a Vector3, a float and another object.
        /// </summary>
        public void __Gen_Delegate_Imp1249(object p0, UnityEngine.Vector3 p1, float p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // Vector3 has its own push method instead of PushAny. Passing the struct to
                // PushAny would first box it as object.
                translator.PushUnityEngineVector3(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                translator.PushAny(L, p3);
                

                PCall(L, 4, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns nothing and passes two objects, a float and a third object.
        /// </summary>
        public void __Gen_Delegate_Imp1250(object p0, object p1, float p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                translator.PushAny(L, p3);
                

                PCall(L, 4, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns nothing and passes an object, a float, a Vector3 and a float, in that order.
        /// </summary>
        public void __Gen_Delegate_Imp1251(object p0, float p1, UnityEngine.Vector3 p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                LuaAPI.lua_pushnumber(L, p3);

                PCall(L, 4, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns nothing and passes five values, including two separate Vector3 arguments with a
        /// boolean between them.
        /// </summary>
        public void __Gen_Delegate_Imp1252(object p0, float p1, UnityEngine.Vector3 p2, bool p3, UnityEngine.Vector3 p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                // The second Vector3 is the fifth push, which matches the count of 5 given to
                // PCall just below.
                translator.PushUnityEngineVector3(L, p4);

                PCall(L, 5, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes a single object and converts the result to HKSpriteLocalItem.
        /// </summary>
        public HKSpriteLocalItem __Gen_Delegate_Imp1253(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);

                PCall(L, 1, 1, errFunc);
                HKSpriteLocalItem __gen_ret = (HKSpriteLocalItem)translator.GetObject(L, errFunc + 1, typeof(HKSpriteLocalItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns nothing and passes one object followed by three booleans, each pushed as a Lua
        /// boolean.
        /// </summary>
        public void __Gen_Delegate_Imp1254(object p0, bool p1, bool p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                LuaAPI.lua_pushboolean(L, p3);

                PCall(L, 4, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns nothing and passes an object, a 64-bit integer and a boolean.
        /// </summary>
        public void __Gen_Delegate_Imp1255(object p0, Int64 p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                LuaAPI.lua_pushboolean(L, p2);

                PCall(L, 3, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns HKSpellDefine.SpellShortKey by reading the result through the translator's Get
        /// overload for that type, not through GetObject.
        /// </summary>
        public HKSpellDefine.SpellShortKey __Gen_Delegate_Imp1256(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);

                PCall(L, 2, 1, errFunc);
                // The out parameter's declared type selects the Get overload, so changing the
                // return type here also changes how the result is converted.
                translator.Get(L, errFunc + 1, out HKSpellDefine.SpellShortKey __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and one integer, and converts the result to ProtocolDefine_100101.
        /// </summary>
        public ProtocolDefine_100101 __Gen_Delegate_Imp1257(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);

                PCall(L, 2, 1, errFunc);
                ProtocolDefine_100101 __gen_ret = (ProtocolDefine_100101)translator.GetObject(L, errFunc + 1, typeof(ProtocolDefine_100101));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and a SpellShortKey, and converts the result to HKSpellDataL.
        /// </summary>
        public HKSpellDataL __Gen_Delegate_Imp1258(object p0, HKSpellDefine.SpellShortKey p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The SpellShortKey goes through the translator's Push overload chosen by its
                // static type, not through PushAny.
                translator.Push(L, p1);

                PCall(L, 2, 1, errFunc);
                HKSpellDataL __gen_ret = (HKSpellDataL)translator.GetObject(L, errFunc + 1, typeof(HKSpellDataL));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Works like Imp1258 but converts the result to a List&lt;HKSpellDataL&gt; instead of a
        /// single item.
        /// </summary>
        public List<HKSpellDataL> __Gen_Delegate_Imp1259(object p0, HKSpellDefine.SpellShortKey p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);

                PCall(L, 2, 1, errFunc);
                List<HKSpellDataL> __gen_ret = (List<HKSpellDataL>)translator.GetObject(L, errFunc + 1, typeof(List<HKSpellDataL>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and one integer, and converts the result to HKSpriteL.
        /// </summary>
        public HKSpriteL __Gen_Delegate_Imp1260(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);

                PCall(L, 2, 1, errFunc);
                HKSpriteL __gen_ret = (HKSpriteL)translator.GetObject(L, errFunc + 1, typeof(HKSpriteL));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns nothing and passes an object, an int, a bool and a float, each with its own push
        /// call.
        /// </summary>
        public void __Gen_Delegate_Imp1261(object p0, int p1, bool p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                LuaAPI.lua_pushnumber(L, p3);

                PCall(L, 4, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns nothing and passes only a Vector3. The translator is still fetched because the
        /// Vector3 push goes through it.
        /// </summary>
        public void __Gen_Delegate_Imp1262(UnityEngine.Vector3 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineVector3(L, p0);
                

                PCall(L, 1, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns nothing and passes an object and a MonsterMoveCommond.
        /// </summary>
        public void __Gen_Delegate_Imp1263(object p0, MonsterMoveCommond p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // MonsterMoveCommond is pushed with the translator's Push overload chosen by its
                // static type, like the SpellShortKey in Imp1258.
                translator.Push(L, p1);

                PCall(L, 2, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
    }
}
