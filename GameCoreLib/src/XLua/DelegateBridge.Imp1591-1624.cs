/*
 * Each method adapts a Lua function to one fixed C# signature. It calls the function this bridge
 * references with that method's arguments and converts the reply to the declared C# type. Every
 * method follows the same order while holding the environment lock. It prepares a protected call,
 * pushes the arguments left to right, calls with fixed argument and result counts, reads the first
 * result, then truncates the stack back to its height on entry. All methods share the
 * environment's raw state, its translator and the bridge's error-handler and function references.
 * Methods with ref parameters take the parameter's new value from the Lua function's single return
 * value.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// The ObscuredInt result is read through the translator's generic Get into an out variable
        /// rather than by a raw stack read, so the wrapper type is built by the translator's own
        /// conversion for that type.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt __Gen_Delegate_Imp1591(object p0, int p1)
        {
            // Locking on the environment's shared lock object stops another thread from using the
            // same Lua stack between the first push and the final settop. Every method here holds
            // it for the whole call, so stack indexes computed below stay valid.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // pcall_prepare puts the error handler and then the referenced function on the
                // stack and returns the handler's index. Example: with a stack top of 3 on entry,
                // the handler sits at 4, the function at 5, and 4 is returned.
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // Lua receives arguments by position, so p0 must be pushed before p1; swapping
                // these two lines swaps the parameters seen by the Lua function.
                LuaAPI.xlua_pushinteger (L, p1);
                
                // Two arguments and one expected result. After the call, the result takes the slot
                // the function occupied, which is why it is read at __gen_error+1 (5 in the
                // example above).
                PCall(L, 2, 1, __gen_error);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt __gen_ret;
                translator.Get(L, __gen_error+1, out __gen_ret);
                // Setting the top to __gen_error-1 removes the handler and the result together and
                // returns the stack to its entry height (3 in the example). Without it, each call
                // would leave two extra slots on the shared stack.
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// lua_pushint64 and lua_toint64 carry the whole 64-bit range. A plain Lua number is a
        /// double and would not hold values beyond 2^53 exactly.
        /// </summary>
        public System.Int64 __Gen_Delegate_Imp1592(System.Int64 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                System.Int64 __gen_ret =  LuaAPI.lua_toint64(L, __gen_error+1);
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Each float widens losslessly to a double when pushed. The double result is narrowed back
        /// by the cast below, so a Lua result with more precision or outside float range is rounded
        /// or becomes infinity at that cast.
        /// </summary>
        public System.Single __Gen_Delegate_Imp1593(System.Single p0, System.Single p1, System.Single p2, System.Single p3, System.Single p4, System.Single p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.lua_pushnumber(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                
                // The argument count of 6 must equal the number of pushes above; a mismatch would
                // hand the Lua function the wrong values.
                PCall(L, 6, 1, __gen_error);
                System.Single __gen_ret =  (float)LuaAPI.lua_tonumber(L, __gen_error+1);
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The five Vector3 values go through the translator's Vector3-specific push. Passing them
        /// to PushAny, whose parameter is object, would box each struct first.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp1594(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3, UnityEngine.Vector3 p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineVector3 (L, p0);
                
                translator.PushUnityEngineVector3 (L, p1);
                
                translator.PushUnityEngineVector3 (L, p2);
                
                translator.PushUnityEngineVector3 (L, p3);
                
                translator.PushUnityEngineVector3 (L, p4);
                
                PCall(L, 5, 1, __gen_error);
                // lua_toboolean follows Lua truth rules: only nil and false give false. A Lua
                // return of 0 or an empty string therefore yields true here, and a function that
                // returns nothing leaves nil, which yields false.
                System.Boolean __gen_ret =  LuaAPI.lua_toboolean(L, __gen_error+1);
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two arbitrary objects are pushed by their runtime type through PushAny, followed by
        /// three floats pushed as numbers. The boolean result uses the same Lua truth rule as
        /// above.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp1595(object p0, object p1, System.Single p2, System.Single p3, System.Single p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                
                PCall(L, 5, 1, __gen_error);
                System.Boolean __gen_ret =  LuaAPI.lua_toboolean(L, __gen_error+1);
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same shape as the five-vector adapter with one point fewer. The count of 4 given to
        /// PCall must stay in step with the four pushes.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp1596(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineVector3 (L, p0);
                
                translator.PushUnityEngineVector3 (L, p1);
                
                translator.PushUnityEngineVector3 (L, p2);
                
                translator.PushUnityEngineVector3 (L, p3);
                
                PCall(L, 4, 1, __gen_error);
                System.Boolean __gen_ret =  LuaAPI.lua_toboolean(L, __gen_error+1);
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The float p2 travels as a Lua number after the two objects. The result is false only
        /// when Lua returns nil, false or nothing.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp1597(object p0, object p1, System.Single p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                System.Boolean __gen_ret =  LuaAPI.lua_toboolean(L, __gen_error+1);
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The IEnumerator is fetched with GetObject for that interface type and then cast. By C#
        /// cast rules a null passes through, while a non-null object of another type would throw
        /// InvalidCastException.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp1598(object p0, System.Single p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, __gen_error+1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four differently typed arguments each use the push call matching their type: object,
        /// number, Vector3, then boolean. Lua sees them only by position, so their order is the
        /// contract with the Lua function.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp1599(object p0, System.Single p1, UnityEngine.Vector3 p2, System.Boolean p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                translator.PushUnityEngineVector3 (L, p2);
                
                // The boolean is pushed as a Lua boolean, not a number, so Lua code testing it
                // with `if` sees false as false.
                LuaAPI.lua_pushboolean(L, p3);
                
                PCall(L, 4, 1, __gen_error);
                System.Boolean __gen_ret =  LuaAPI.lua_toboolean(L, __gen_error+1);
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Six arguments are passed and one result is expected. The translator converts the result
        /// to Activity and the explicit cast then applies C# cast rules.
        /// </summary>
        public jaldatec.system.Activity __Gen_Delegate_Imp1600(object p0, System.Single p1, System.Single p2, UnityEngine.Vector3 p3, System.Boolean p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                translator.PushUnityEngineVector3 (L, p3);
                
                LuaAPI.lua_pushboolean(L, p4);
                
                translator.PushAny(L, p5);
                
                PCall(L, 6, 1, __gen_error);
                jaldatec.system.Activity __gen_ret = (jaldatec.system.Activity)translator.GetObject(L, __gen_error+1, typeof(jaldatec.system.Activity));
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Differs from the previous Activity adapter only in its second argument, a Vector3
        /// instead of a float. The stack layout and result handling are the same.
        /// </summary>
        public jaldatec.system.Activity __Gen_Delegate_Imp1601(object p0, UnityEngine.Vector3 p1, System.Single p2, UnityEngine.Vector3 p3, System.Boolean p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3 (L, p1);
                
                LuaAPI.lua_pushnumber(L, p2);
                translator.PushUnityEngineVector3 (L, p3);
                
                LuaAPI.lua_pushboolean(L, p4);
                
                translator.PushAny(L, p5);
                
                PCall(L, 6, 1, __gen_error);
                jaldatec.system.Activity __gen_ret = (jaldatec.system.Activity)translator.GetObject(L, __gen_error+1, typeof(jaldatec.system.Activity));
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A void adapter asks PCall for zero results, so nothing is read back. The settop that
        /// follows only removes the error handler left at __gen_error.
        /// </summary>
        public void __Gen_Delegate_Imp1602(object p0, System.Single p1, System.Single p2, System.Single p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                translator.PushAny(L, p4);
                
                PCall(L, 5, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error-1);
            }
        }
        
        /// <summary>
        /// The ref parameter is pushed as a value with the typed Push. Lua's single return value
        /// then replaces the caller's variable, so the Lua function must return the object, even
        /// unchanged, for the caller to keep a meaningful value.
        /// </summary>
        public void __Gen_Delegate_Imp1603(object p0, System.Int32 p1, ref table_monster_model p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger (L, p1);
                translator.Push(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                // This assignment always happens after a completed call, so the caller's p2 is
                // overwritten by whatever the translator converts from the result slot.
                p2 = (table_monster_model)translator.GetObject(L, __gen_error+1, typeof(table_monster_model));
                LuaAPI.lua_settop(L, __gen_error-1);
            }
        }
        
        /// <summary>
        /// The int goes through xlua_pushinteger so Lua sees an integer. The double is pushed as a
        /// number with no loss, and only the returned number is narrowed to float by the cast.
        /// </summary>
        public System.Single __Gen_Delegate_Imp1604(object p0, System.Single p1, System.Int32 p2, System.Double p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.xlua_pushinteger (L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                
                PCall(L, 4, 1, __gen_error);
                System.Single __gen_ret =  (float)LuaAPI.lua_tonumber(L, __gen_error+1);
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three objects and two floats are pushed in parameter order. The first result is
        /// converted to Activity in the same way as in the other Activity adapters.
        /// </summary>
        public jaldatec.system.Activity __Gen_Delegate_Imp1605(object p0, object p1, System.Single p2, System.Single p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                translator.PushAny(L, p4);
                
                PCall(L, 5, 1, __gen_error);
                jaldatec.system.Activity __gen_ret = (jaldatec.system.Activity)translator.GetObject(L, __gen_error+1, typeof(jaldatec.system.Activity));
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The HKSpritePower enum value goes through the translator's typed Push, which decides its
        /// Lua representation. No result is requested, so the stack is only restored afterwards.
        /// </summary>
        public void __Gen_Delegate_Imp1606(object p0, UnityEngine.Vector3 p1, System.Single p2, System.Single p3, HKSpriteDefine.HKSpritePower p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3 (L, p1);
                
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                translator.Push(L, p4);
                
                PCall(L, 5, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error-1);
            }
        }
        
        /// <summary>
        /// The GameObject is read from the result slot with GetObject for that exact type and cast.
        /// The stack is reset before returning so the reference is not left on the Lua stack.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp1607(object p0, UnityEngine.Vector3 p1, System.Single p2, HKSpriteDefine.HKSpritePower p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3 (L, p1);
                
                LuaAPI.lua_pushnumber(L, p2);
                translator.Push(L, p3);
                
                PCall(L, 4, 1, __gen_error);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, __gen_error+1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object sits between the two floats, so the PushAny and lua_pushnumber calls
        /// alternate. Keeping their order is what keeps the Lua parameters aligned.
        /// </summary>
        public void __Gen_Delegate_Imp1608(object p0, object p1, System.Single p2, object p3, System.Single p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                translator.PushAny(L, p3);
                
                LuaAPI.lua_pushnumber(L, p4);
                
                PCall(L, 5, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error-1);
            }
        }
        
        /// <summary>
        /// A Vector3 goes both ways. The result is read with translator.Get into an out struct,
        /// matching the Vector3-specific push, instead of a GetObject cast.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp1609(UnityEngine.Vector3 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineVector3 (L, p0);
                
                PCall(L, 1, 1, __gen_error);
                UnityEngine.Vector3 __gen_ret;
                translator.Get(L, __gen_error+1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        public System.String __Gen_Delegate_Imp1610(System.Int32 p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger (L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                // lua_tostring reads the result slot as a C# string. Like the other reads, this
                // must happen before settop discards the slot.
                System.String __gen_ret = LuaAPI.lua_tostring(L, __gen_error+1);
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The two ints are pushed as Lua integers between objects. The five pushes match the count
        /// of 5 given to PCall, and no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp1611(object p0, System.Int32 p1, System.Int32 p2, object p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger (L, p1);
                LuaAPI.xlua_pushinteger (L, p2);
                translator.PushAny(L, p3);
                
                translator.PushAny(L, p4);
                
                PCall(L, 5, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error-1);
            }
        }
        
        /// <summary>
        /// With no arguments, PCall is given 0. The single result still lands at __gen_error+1, the
        /// slot the function occupied. Example: entry top 0, handler at 1, result read at 2,
        /// settop(0).
        /// </summary>
        public Loom __Gen_Delegate_Imp1612()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                PCall(L, 0, 1, __gen_error);
                Loom __gen_ret = (Loom)translator.GetObject(L, __gen_error+1, typeof(Loom));
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Thread object converted from Lua's result. The lock held here guards the Lua
        /// state only and has no effect on that thread.
        /// </summary>
        public System.Threading.Thread __Gen_Delegate_Imp1613(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                System.Threading.Thread __gen_ret = (System.Threading.Thread)translator.GetObject(L, __gen_error+1, typeof(System.Threading.Thread));
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument and one typed result. This is the same single-argument pattern used
        /// for the audio, transform and list adapters below.
        /// </summary>
        public HKEffectDataBase __Gen_Delegate_Imp1614(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                HKEffectDataBase __gen_ret = (HKEffectDataBase)translator.GetObject(L, __gen_error+1, typeof(HKEffectDataBase));
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The translator converts the first result to HKAudioDataBase, and the explicit cast then
        /// follows C# cast rules.
        /// </summary>
        public HKAudioDataBase __Gen_Delegate_Imp1615(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                HKAudioDataBase __gen_ret = (HKAudioDataBase)translator.GetObject(L, __gen_error+1, typeof(HKAudioDataBase));
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.Vector3 __Gen_Delegate_Imp1616(object p0, System.Char p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The char converts implicitly to int for xlua_pushinteger, so Lua receives its
                // UTF-16 code as an integer: 'A' arrives as 65.
                LuaAPI.xlua_pushinteger (L, p1);
                
                PCall(L, 2, 1, __gen_error);
                UnityEngine.Vector3 __gen_ret;
                translator.Get(L, __gen_error+1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The stack is reset after the HKDalroDexTransform result is read, so the Lua stack keeps
        /// no reference to it.
        /// </summary>
        public HKDalroDexTransform __Gen_Delegate_Imp1617(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                HKDalroDexTransform __gen_ret = (HKDalroDexTransform)translator.GetObject(L, __gen_error+1, typeof(HKDalroDexTransform));
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The int is pushed as a Lua integer, followed by two Vector3 values via the struct push.
        /// The HKSceneTrapBase result is fetched by type and cast.
        /// </summary>
        public HKSceneTrapBase __Gen_Delegate_Imp1618(object p0, System.Int32 p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger (L, p1);
                translator.PushUnityEngineVector3 (L, p2);
                
                translator.PushUnityEngineVector3 (L, p3);
                
                PCall(L, 4, 1, __gen_error);
                HKSceneTrapBase __gen_ret = (HKSceneTrapBase)translator.GetObject(L, __gen_error+1, typeof(HKSceneTrapBase));
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Like the other IEnumerator adapter but with two objects before the float. A null result
        /// passes through the cast unchanged.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp1619(object p0, object p1, System.Single p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, __gen_error+1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two object arguments pushed by runtime type. The HKSceneTrapBase result is read
        /// from the slot the function occupied.
        /// </summary>
        public HKSceneTrapBase __Gen_Delegate_Imp1620(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                HKSceneTrapBase __gen_ret = (HKSceneTrapBase)translator.GetObject(L, __gen_error+1, typeof(HKSceneTrapBase));
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A void adapter with a Vector3 last. The count of 3 matches the object, number and vector
        /// pushes above, and nothing is read back.
        /// </summary>
        public void __Gen_Delegate_Imp1621(object p0, System.Single p1, UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                translator.PushUnityEngineVector3 (L, p2);
                
                PCall(L, 3, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error-1);
            }
        }
        
        /// <summary>
        /// The two booleans come last and are pushed as Lua booleans. With six arguments and zero
        /// results, only the error handler remains to be removed by settop.
        /// </summary>
        public void __Gen_Delegate_Imp1622(object p0, object p1, System.Single p2, object p3, System.Boolean p4, System.Boolean p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                translator.PushAny(L, p3);
                
                LuaAPI.lua_pushboolean(L, p4);
                
                LuaAPI.lua_pushboolean(L, p5);
                
                PCall(L, 6, 0, __gen_error);
                LuaAPI.lua_settop(L, __gen_error-1);
            }
        }
        
        /// <summary>
        /// The List&lt;string&gt; ref is pushed with the typed Push, and Lua's single return value
        /// replaces the caller's list reference. Afterwards the caller may hold a different list,
        /// or whatever the translator makes of a missing result.
        /// </summary>
        public void __Gen_Delegate_Imp1623(object p0, ref System.Collections.Generic.List<System.String> p1, System.Int32 p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                LuaAPI.xlua_pushinteger (L, p2);
                translator.PushAny(L, p3);
                
                PCall(L, 4, 1, __gen_error);
                // The ref assignment happens before settop, because the result slot is discarded
                // once the stack is truncated.
                p1 = (System.Collections.Generic.List<System.String>)translator.GetObject(L, __gen_error+1, typeof(System.Collections.Generic.List<System.String>));
                LuaAPI.lua_settop(L, __gen_error-1);
            }
        }
        
        /// <summary>
        /// The List&lt;GameObject&gt; result is fetched with GetObject for the closed generic type
        /// and cast. The stack then returns to its entry height like every adapter here.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.GameObject> __Gen_Delegate_Imp1624(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                System.Collections.Generic.List<UnityEngine.GameObject> __gen_ret = (System.Collections.Generic.List<UnityEngine.GameObject>)translator.GetObject(L, __gen_error+1, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
                LuaAPI.lua_settop(L, __gen_error-1);
                return __gen_ret;
            }
        }
        
    }
}
