/*
 * Each method calls one Lua function, held by luaReference, as if it were a typed C# delegate. It
 * takes the environment lock, sets up a protected call on the shared raw state, and pushes its
 * arguments in parameter order. It then runs PCall, converts the first result to the C# return
 * type, and cuts the Lua stack back. Plain int and long values go straight through LuaAPI push and
 * read calls, and floats go as Lua numbers. The Obscured struct types and object arguments go
 * through luaEnv.translator. The argument count given to PCall must equal the number of pushes,
 * and both the result slot and the stack reset are reckoned from the index pcall_prepare returns.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with one int and reads back a float. Every method below follows
        /// these steps, changing only the pushes, the counts and the read.
        /// </summary>
        public float __Gen_Delegate_Imp2441(int p0)
        {
            // The lock covers the whole push, call, read and reset sequence, so no other thread
            // can put values on the shared stack between those steps and shift the slots that the
            // indices below point at.
            lock (luaEnv.luaEnvLock)
            {
                // rawL is the single Lua state that every method here works on, which is why it is
                // read only inside the lock.
                var _L = luaEnv.rawL;
                // The returned index is the base for the rest of the method: the first result is
                // read one slot above it, and the top is reset to one slot below it, which drops
                // every slot from func_L upward.
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                
                // Arguments are pushed after pcall_prepare and in parameter order, because the Lua
                // function receives them by position.
                LuaAPI.xlua_pushinteger(_L, p0);
                
                // The first count must match the number of pushes above; a wrong count would hand
                // the callee the wrong values or leave stray ones on the stack.
                PCall(_L, 1, 1, func_L);
                // lua_tonumber gives a double, so the cast can lose precision: a result of
                // 16777217 comes back as 16777216f, and 0.1 becomes the nearest float,
                // 0.100000001.
                float __gen_ret = (float)LuaAPI.lua_tonumber(_L, func_L + 1);
                // The reset must come after the read, since it discards the result slot along with
                // the rest.
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes two ints, so the Lua function gets p0 as its first argument and p1 as its second,
        /// and PCall is told 2.
        /// </summary>
        public float __Gen_Delegate_Imp2442(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                
                LuaAPI.xlua_pushinteger(_L, p0);
                LuaAPI.xlua_pushinteger(_L, p1);
                
                PCall(_L, 2, 1, func_L);
                float __gen_ret = (float)LuaAPI.lua_tonumber(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an ObscuredFloat and returns nothing. No LuaAPI push is used for this struct; the
        /// translator's typed Push overload puts it on the stack.
        /// </summary>
        public void __Gen_Delegate_Imp2443(CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                // The translator is fetched only in methods that have an Obscured or object value
                // to push or read.
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                
                // Zero results are requested, so nothing is read and the reset only has to clear
                // the slots from func_L upward.
                PCall(_L, 1, 0, func_L);
                
                LuaAPI.lua_settop(_L, func_L - 1);
            }
        }
        
        /// <summary>
        /// Sends an ObscuredFloat and reads the first result back as an int through xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp2444(CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                
                PCall(_L, 1, 1, func_L);
                int __gen_ret = LuaAPI.xlua_tointeger(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Mixes the two push paths: the struct goes through the translator and the int goes
        /// straight through LuaAPI, both in parameter order before the two-argument PCall.
        /// </summary>
        public void __Gen_Delegate_Imp2445(CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                LuaAPI.xlua_pushinteger(_L, p1);
                
                PCall(_L, 2, 0, func_L);
                
                LuaAPI.lua_settop(_L, func_L - 1);
            }
        }
        
        /// <summary>
        /// Same push as the int-returning variant above, but the first result is read as a double
        /// and narrowed to float, with the same precision loss as the first method.
        /// </summary>
        public float __Gen_Delegate_Imp2446(CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                
                PCall(_L, 1, 1, func_L);
                float __gen_ret = (float)LuaAPI.lua_tonumber(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an ObscuredFloat plus an object whose type is only known at run time, which is why
        /// PushAny is used for p1. The result is read as a Lua truth value.
        /// </summary>
        public bool __Gen_Delegate_Imp2447(CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                translator.PushAny(_L, p1);
                
                PCall(_L, 2, 1, func_L);
                // Lua truthiness applies here: only nil and false give false, so a Lua return of 0
                // or an empty string gives true.
                bool __gen_ret = LuaAPI.lua_toboolean(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Both ObscuredFloat values go through the typed Push, p0 first, and the result is read as
        /// a bool under the same truthiness rule.
        /// </summary>
        public bool __Gen_Delegate_Imp2448(CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat p0, CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                translator.Push(_L, p1);
                
                PCall(_L, 2, 1, func_L);
                bool __gen_ret = LuaAPI.lua_toboolean(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Reads the first result as a string; a Lua number result is turned into text by Lua's own
        /// number-to-string conversion.
        /// </summary>
        public string __Gen_Delegate_Imp2449(CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                
                PCall(_L, 1, 1, func_L);
                string __gen_ret = LuaAPI.lua_tostring(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an ObscuredFloat and an object and returns a string; the object goes through
        /// PushAny as in the bool variant.
        /// </summary>
        public string __Gen_Delegate_Imp2450(CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                translator.PushAny(_L, p1);
                
                PCall(_L, 2, 1, func_L);
                string __gen_ret = LuaAPI.lua_tostring(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three arguments: the ObscuredFloat first, then the two objects through PushAny, so PCall
        /// gets 3. Adding or removing a push here means changing that count too.
        /// </summary>
        public string __Gen_Delegate_Imp2451(CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                translator.PushAny(_L, p1);
                translator.PushAny(_L, p2);
                
                PCall(_L, 3, 1, func_L);
                string __gen_ret = LuaAPI.lua_tostring(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Works the other way round from the methods above: a plain float goes in as a Lua number,
        /// and the result is turned back into an ObscuredFloat.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat __Gen_Delegate_Imp2452(float p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                // The push below needs no translator; it is fetched only for the Get that converts
                // the result.
                var translator = luaEnv.translator;
                
                LuaAPI.lua_pushnumber(_L, p0);
                
                PCall(_L, 1, 1, func_L);
                // Get writes the value at the single result slot, func_L + 1, into the out
                // variable, which is why this read must come before the reset drops that slot.
                CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat __gen_ret;translator.Get(_L, func_L + 1, out __gen_ret);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// ObscuredFloat in and out, with the translator converting on both sides of the call.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat __Gen_Delegate_Imp2453(CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                
                PCall(_L, 1, 1, func_L);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat __gen_ret;translator.Get(_L, func_L + 1, out __gen_ret);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An ObscuredFloat plus an object and no result, so only the reset follows the
        /// two-argument PCall.
        /// </summary>
        public void __Gen_Delegate_Imp2454(CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                translator.PushAny(_L, p1);
                
                PCall(_L, 2, 0, func_L);
                
                LuaAPI.lua_settop(_L, func_L - 1);
            }
        }
        
        /// <summary>
        /// Two ints in and one int out, all through LuaAPI with no translator. It differs from the
        /// float-returning two-int method only in reading the result with xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp2455(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                
                LuaAPI.xlua_pushinteger(_L, p0);
                LuaAPI.xlua_pushinteger(_L, p1);
                
                PCall(_L, 2, 1, func_L);
                int __gen_ret = LuaAPI.xlua_tointeger(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// ObscuredInt counterpart of the single ObscuredFloat void call: typed Push, then PCall
        /// with one argument and zero results.
        /// </summary>
        public void __Gen_Delegate_Imp2456(CodeStage.AntiCheat.ObscuredTypes.ObscuredInt p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                
                PCall(_L, 1, 0, func_L);
                
                LuaAPI.lua_settop(_L, func_L - 1);
            }
        }
        
        /// <summary>
        /// ObscuredInt in, plain int out through xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp2457(CodeStage.AntiCheat.ObscuredTypes.ObscuredInt p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                
                PCall(_L, 1, 1, func_L);
                int __gen_ret = LuaAPI.xlua_tointeger(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The ObscuredInt goes through the translator, then the int goes straight onto the stack,
        /// and no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp2458(CodeStage.AntiCheat.ObscuredTypes.ObscuredInt p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                LuaAPI.xlua_pushinteger(_L, p1);
                
                PCall(_L, 2, 0, func_L);
                
                LuaAPI.lua_settop(_L, func_L - 1);
            }
        }
        
        /// <summary>
        /// ObscuredInt and an object to a bool; as in the float versions, any Lua value other than
        /// nil or false reads as true.
        /// </summary>
        public bool __Gen_Delegate_Imp2459(CodeStage.AntiCheat.ObscuredTypes.ObscuredInt p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                translator.PushAny(_L, p1);
                
                PCall(_L, 2, 1, func_L);
                bool __gen_ret = LuaAPI.lua_toboolean(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two ObscuredInt arguments, pushed p0 then p1, with a bool result.
        /// </summary>
        public bool __Gen_Delegate_Imp2460(CodeStage.AntiCheat.ObscuredTypes.ObscuredInt p0, CodeStage.AntiCheat.ObscuredTypes.ObscuredInt p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                translator.Push(_L, p1);
                
                PCall(_L, 2, 1, func_L);
                bool __gen_ret = LuaAPI.lua_toboolean(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// ObscuredInt in, string out, read from the single result slot before the reset.
        /// </summary>
        public string __Gen_Delegate_Imp2461(CodeStage.AntiCheat.ObscuredTypes.ObscuredInt p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                
                PCall(_L, 1, 1, func_L);
                string __gen_ret = LuaAPI.lua_tostring(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// ObscuredInt plus an object pushed through PushAny, returning the first result as a
        /// string.
        /// </summary>
        public string __Gen_Delegate_Imp2462(CodeStage.AntiCheat.ObscuredTypes.ObscuredInt p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                translator.PushAny(_L, p1);
                
                PCall(_L, 2, 1, func_L);
                string __gen_ret = LuaAPI.lua_tostring(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument string variant for ObscuredInt: p1 and p2 reach Lua as the second and
        /// third arguments, and PCall is told 3.
        /// </summary>
        public string __Gen_Delegate_Imp2463(CodeStage.AntiCheat.ObscuredTypes.ObscuredInt p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                translator.PushAny(_L, p1);
                translator.PushAny(_L, p2);
                
                PCall(_L, 3, 1, func_L);
                string __gen_ret = LuaAPI.lua_tostring(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A plain int is pushed, and the translator's Get turns the result into an ObscuredInt.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt __Gen_Delegate_Imp2464(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                LuaAPI.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, func_L);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt __gen_ret;translator.Get(_L, func_L + 1, out __gen_ret);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The only method here whose result is a different Obscured type from its argument: an
        /// ObscuredInt goes in, and the result is read as an ObscuredUInt through Get.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt __Gen_Delegate_Imp2465(CodeStage.AntiCheat.ObscuredTypes.ObscuredInt p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                
                PCall(_L, 1, 1, func_L);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt __gen_ret;translator.Get(_L, func_L + 1, out __gen_ret);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// ObscuredInt in and out, with the translator on both sides.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt __Gen_Delegate_Imp2466(CodeStage.AntiCheat.ObscuredTypes.ObscuredInt p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                
                PCall(_L, 1, 1, func_L);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredInt __gen_ret;translator.Get(_L, func_L + 1, out __gen_ret);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two longs in, one long out, using the int64 push and read calls rather than the int
        /// ones, so a value like 5000000000, which does not fit an int, is never routed through the
        /// int calls.
        /// </summary>
        public long __Gen_Delegate_Imp2467(long p0, long p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                
                LuaAPI.lua_pushint64(_L, p0);
                LuaAPI.lua_pushint64(_L, p1);
                
                PCall(_L, 2, 1, func_L);
                long __gen_ret = LuaAPI.lua_toint64(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// ObscuredLong counterpart of the single-argument void calls: one typed Push, zero
        /// results.
        /// </summary>
        public void __Gen_Delegate_Imp2468(CodeStage.AntiCheat.ObscuredTypes.ObscuredLong p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                
                PCall(_L, 1, 0, func_L);
                
                LuaAPI.lua_settop(_L, func_L - 1);
            }
        }
        
        /// <summary>
        /// ObscuredLong in, long out, read with lua_toint64.
        /// </summary>
        public long __Gen_Delegate_Imp2469(CodeStage.AntiCheat.ObscuredTypes.ObscuredLong p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                
                PCall(_L, 1, 1, func_L);
                long __gen_ret = LuaAPI.lua_toint64(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The ObscuredLong goes through the translator, then the long goes through lua_pushint64,
        /// and no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp2470(CodeStage.AntiCheat.ObscuredTypes.ObscuredLong p0, long p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                LuaAPI.lua_pushint64(_L, p1);
                
                PCall(_L, 2, 0, func_L);
                
                LuaAPI.lua_settop(_L, func_L - 1);
            }
        }
        
        /// <summary>
        /// ObscuredLong and an object to a bool, under Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp2471(CodeStage.AntiCheat.ObscuredTypes.ObscuredLong p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                translator.PushAny(_L, p1);
                
                PCall(_L, 2, 1, func_L);
                bool __gen_ret = LuaAPI.lua_toboolean(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two ObscuredLong values, both through the typed Push, with a bool result.
        /// </summary>
        public bool __Gen_Delegate_Imp2472(CodeStage.AntiCheat.ObscuredTypes.ObscuredLong p0, CodeStage.AntiCheat.ObscuredTypes.ObscuredLong p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                translator.Push(_L, p1);
                
                PCall(_L, 2, 1, func_L);
                bool __gen_ret = LuaAPI.lua_toboolean(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an ObscuredLong, but reads the result as an int with xlua_tointeger, not as a long
        /// like the method above.
        /// </summary>
        public int __Gen_Delegate_Imp2473(CodeStage.AntiCheat.ObscuredTypes.ObscuredLong p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                
                PCall(_L, 1, 1, func_L);
                int __gen_ret = LuaAPI.xlua_tointeger(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// ObscuredLong in, string out.
        /// </summary>
        public string __Gen_Delegate_Imp2474(CodeStage.AntiCheat.ObscuredTypes.ObscuredLong p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                
                PCall(_L, 1, 1, func_L);
                string __gen_ret = LuaAPI.lua_tostring(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// ObscuredLong plus an object through PushAny, with a string result.
        /// </summary>
        public string __Gen_Delegate_Imp2475(CodeStage.AntiCheat.ObscuredTypes.ObscuredLong p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                translator.PushAny(_L, p1);
                
                PCall(_L, 2, 1, func_L);
                string __gen_ret = LuaAPI.lua_tostring(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument string variant for ObscuredLong; the count of 3 given to PCall matches
        /// the three pushes.
        /// </summary>
        public string __Gen_Delegate_Imp2476(CodeStage.AntiCheat.ObscuredTypes.ObscuredLong p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                translator.PushAny(_L, p1);
                translator.PushAny(_L, p2);
                
                PCall(_L, 3, 1, func_L);
                string __gen_ret = LuaAPI.lua_tostring(_L, func_L + 1);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A long is pushed with lua_pushint64, and the translator's Get turns the result into an
        /// ObscuredLong.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredLong __Gen_Delegate_Imp2477(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                LuaAPI.lua_pushint64(_L, p0);
                
                PCall(_L, 1, 1, func_L);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredLong __gen_ret;translator.Get(_L, func_L + 1, out __gen_ret);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// ObscuredLong in and out. As in every method here, Get reads func_L + 1 before lua_settop
        /// removes that slot.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredLong __Gen_Delegate_Imp2478(CodeStage.AntiCheat.ObscuredTypes.ObscuredLong p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var func_L = LuaAPI.pcall_prepare(_L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                translator.Push(_L, p0);
                
                PCall(_L, 1, 1, func_L);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredLong __gen_ret;translator.Get(_L, func_L + 1, out __gen_ret);
                LuaAPI.lua_settop(_L, func_L - 1);
                return __gen_ret;
            }
        }
        
    }
}
