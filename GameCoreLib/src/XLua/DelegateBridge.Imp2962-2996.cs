/*
 * Adapts Lua functions to typed C# calls: each method calls the Lua function held by this bridge's
 * luaReference with its own arguments and converts what comes back. Every method follows the same
 * steps on the environment's single raw state. It takes the environment lock, prepares a protected
 * call with the error handler, pushes the arguments left to right, and calls with a fixed or
 * counted argument number. It then reads zero or one result and cuts the stack back to where it
 * was before preparation. The methods share only the environment's lock, raw state pointer and
 * translator, so calls from several threads into one environment run one at a time. Numbers,
 * integers and booleans use dedicated push helpers, enums use typed Push overloads, one Vector3
 * uses a dedicated method, other values use PushAny, and object[] parameters are spread into
 * separate Lua arguments.
 */
namespace XLua
{
    using System;
    using System.Collections.Generic;
    using LuaAPI = XLua.LuaDLL.Lua;
    using RealStatePtr = System.IntPtr;

    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with an object and a uint and returns its single result read as
        /// an unsigned 64-bit integer.
        /// </summary>
        public ulong __Gen_Delegate_Imp2962(object p0, uint p1)
        {
            // The lock object belongs to the environment, not to this bridge, so every bridge
            // method of the same environment waits on it before touching the shared Lua state.
            object __cl_gen_lock = luaEnv.luaEnvLock;
            // Enter sits before the try, so the finally runs Exit only once the lock is actually
            // held.
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                // rawL is read inside the lock, so the state pointer and the stack it addresses
                // are used by one thread at a time.
                RealStatePtr L = luaEnv.rawL;
                // The returned stack index anchors the rest of the method: the result is read from
                // the slot just above it and the stack is later cut back to the slot just below
                // it. Arguments are pushed only after this call, so they sit above the prepared
                // slots.
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // p0 is typed object, so it goes through PushAny rather than one of the typed push
                // helpers.
                translator.PushAny(L, p0);
                // Arguments reach Lua in the order pushed, so p0 becomes the first Lua parameter
                // and p1 the second.
                XLua.LuaDLL.Lua.xlua_pushuint(L, p1);
                
                // 2 is the number of values pushed since pcall_prepare and 1 the number of results
                // wanted; the first count has to change together with the pushes above it.
                PCall(L, 2, 1, __gen_error);
                
                // With one requested result, the result lands at __gen_error + 1. For example, if
                // pcall_prepare returned 5, the result is read from slot 6.
                var __gen_ret = LuaAPI.lua_touint64(L, __gen_error + 1);
                // Setting the top to __gen_error - 1 drops the result and the prepared slots: with
                // the example index 5 the top becomes 4, its height before pcall_prepare. The
                // value is copied into __gen_ret first because its stack slot is gone after this.
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                // Returning from inside the try still runs the finally, so the lock is released
                // after the result has been taken.
                return __gen_ret;
            }
            finally
            {
                // Runs on every exit from the try, including an exception from a push, the call or
                // the conversion, so the lock is released whichever way the method ends.
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Same call shape as the ulong variant, but the result is read as a Lua number, which is a
        /// double, and narrowed to float.
        /// </summary>
        public float __Gen_Delegate_Imp2963(object p0, uint p1)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushuint(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                
                // The float cast keeps 24 bits of mantissa: a Lua result of 16777217 comes back as
                // 16777216f, and 0.1 becomes the nearest float rather than the double 0.1.
                var __gen_ret = (float)LuaAPI.lua_tonumber(L, __gen_error + 1);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Returns a Vector2 that the translator builds from the single Lua result.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp2964(object p0, uint p1)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushuint(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                
                // Get with an out parameter fills the struct directly. This is the path used here
                // for Unity value types, unlike the GetObject-and-cast path used for reference
                // types further down.
                translator.Get(L, __gen_error + 1, out UnityEngine.Vector2 __gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Vector3 counterpart of the method above, read through the Vector3 overload of Get; the
        /// arguments and stack handling are unchanged.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp2965(object p0, uint p1)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushuint(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                
                translator.Get(L, __gen_error + 1, out UnityEngine.Vector3 __gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Vector4 counterpart; only the out type passed to Get differs, and that type selects the
        /// overload.
        /// </summary>
        public UnityEngine.Vector4 __Gen_Delegate_Imp2966(object p0, uint p1)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushuint(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                
                translator.Get(L, __gen_error + 1, out UnityEngine.Vector4 __gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Quaternion counterpart, again read through the matching Get overload after the
        /// one-result call.
        /// </summary>
        public UnityEngine.Quaternion __Gen_Delegate_Imp2967(object p0, uint p1)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushuint(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                
                translator.Get(L, __gen_error + 1, out UnityEngine.Quaternion __gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Color counterpart with the same object and uint arguments.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp2968(object p0, uint p1)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushuint(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                
                translator.Get(L, __gen_error + 1, out UnityEngine.Color __gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Matrix4x4 counterpart; the whole matrix comes from the one Lua value at __gen_error + 1.
        /// </summary>
        public UnityEngine.Matrix4x4 __Gen_Delegate_Imp2969(object p0, uint p1)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushuint(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                
                translator.Get(L, __gen_error + 1, out UnityEngine.Matrix4x4 __gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with two objects and a uint and expects no result, so nothing is
        /// read back.
        /// </summary>
        public void __Gen_Delegate_Imp2970(object p0, object p1, uint p2)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.xlua_pushuint(L, p2);
                
                // With zero requested results, Lua adjusts the call to return nothing, and the
                // settop below still returns the stack to its height before pcall_prepare.
                PCall(L, 3, 0, __gen_error);
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Like the float variant, but keeps the full double from lua_tonumber with no narrowing.
        /// </summary>
        public double __Gen_Delegate_Imp2971(object p0, uint p1)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushuint(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                
                var __gen_ret = LuaAPI.lua_tonumber(L, __gen_error + 1);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Passes an object, two ints, a TextureFormat and a uint in that order, and returns the
        /// result as a Texture2D.
        /// </summary>
        public UnityEngine.Texture2D __Gen_Delegate_Imp2972(object p0, int p1, int p2, UnityEngine.TextureFormat p3, uint p4)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // Each int goes through xlua_pushinteger, while the trailing uint keeps its own
                // helper, so each push matches the parameter's C# type.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                // The enum uses a typed Push overload chosen by the compiler from TextureFormat
                // rather than PushAny.
                translator.Push(L, p3);
                XLua.LuaDLL.Lua.xlua_pushuint(L, p4);
                
                PCall(L, 5, 1, __gen_error);
                
                // A null result passes through the reference cast as null. A non-null object of
                // another type makes the cast throw InvalidCastException, and the finally still
                // releases the lock.
                var __gen_ret = (UnityEngine.Texture2D)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.Texture2D));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with p0 followed by each element of p1 as a separate argument, so
        /// Lua sees a flat argument list rather than one array value, and returns the result as a
        /// plain object.
        /// </summary>
        public object __Gen_Delegate_Imp2973(object p0, object[] p1)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // A null array adds no arguments, and only p0 is passed.
                if (p1 != null)
                {
                    for(int _i = 0; _i < p1.Length; ++_i) 
                    {
                        // Elements are pushed in index order without any per-element check, so
                        // every slot, null or not, becomes one Lua argument.
                        translator.PushAny(L, p1[_i]);
                    }
                }
                
                // The count mirrors the pushes: 1 for p0 plus the array length, using the same
                // null test. For example, p1 = {a, b} pushes three values and passes 3, while p1 =
                // null passes 1.
                PCall(L, 1 + (p1 != null ? p1.Length : 0), 1, __gen_error);
                
                // With typeof(object) as the target no cast follows, and the value comes back as
                // GetObject returns it.
                var __gen_ret = translator.GetObject(L, __gen_error + 1, typeof(object));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns the Lua result as a Dictionary keyed by object with
        /// jaldatec.system.Timer values.
        /// </summary>
        public Dictionary<object,jaldatec.system.Timer> __Gen_Delegate_Imp2974()
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                
                // Zero arguments and one result: nothing is pushed between pcall_prepare and the
                // call.
                PCall(L, 0, 1, __gen_error);
                
                var __gen_ret = (Dictionary<object,jaldatec.system.Timer>)translator.GetObject(L, __gen_error + 1, typeof(Dictionary<object,jaldatec.system.Timer>));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Passes a float, an int and an object, and returns a jaldatec.system.Timer.
        /// </summary>
        public jaldatec.system.Timer __Gen_Delegate_Imp2975(float p0, int p1, object p2)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // lua_pushnumber takes a double, and widening float to double is exact, so no
                // precision is lost going into Lua, unlike the narrowing on the way back in the
                // float-returning method.
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                
                var __gen_ret = (jaldatec.system.Timer)translator.GetObject(L, __gen_error + 1, typeof(jaldatec.system.Timer));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Two-argument form, a float then an object, returning a Timer through the same
        /// GetObject-and-cast step.
        /// </summary>
        public jaldatec.system.Timer __Gen_Delegate_Imp2976(float p0, object p1)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                
                var __gen_ret = (jaldatec.system.Timer)translator.GetObject(L, __gen_error + 1, typeof(jaldatec.system.Timer));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Passes a float, an int, two objects, then each element of p4 as an extra argument, and
        /// returns a Timer.
        /// </summary>
        public jaldatec.system.Timer __Gen_Delegate_Imp2977(float p0, int p1, object p2, object p3, object[] p4)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                if (p4 != null)
                {
                    for(int _i = 0; _i < p4.Length; ++_i) 
                    {
                        translator.PushAny(L, p4[_i]);
                    }
                }
                
                // 4 fixed arguments plus the array length. For example, p4 with three elements
                // gives 7, and a null p4 gives 4.
                PCall(L, 4 + (p4 != null ? p4.Length : 0), 1, __gen_error);
                
                var __gen_ret = (jaldatec.system.Timer)translator.GetObject(L, __gen_error + 1, typeof(jaldatec.system.Timer));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// A float and two objects, then the elements of p3 spread as further arguments.
        /// </summary>
        public jaldatec.system.Timer __Gen_Delegate_Imp2978(float p0, object p1, object p2, object[] p3)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                if (p3 != null)
                {
                    for(int _i = 0; _i < p3.Length; ++_i) 
                    {
                        translator.PushAny(L, p3[_i]);
                    }
                }
                
                // 3 counts p0, p1 and p2, so an empty array and a null array both give 3.
                PCall(L, 3 + (p3 != null ? p3.Length : 0), 1, __gen_error);
                
                var __gen_ret = (jaldatec.system.Timer)translator.GetObject(L, __gen_error + 1, typeof(jaldatec.system.Timer));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// A float, an int and one object, then the elements of p3. The base count of 3 equals the
        /// previous method's, but here it covers an int instead of a second object.
        /// </summary>
        public jaldatec.system.Timer __Gen_Delegate_Imp2979(float p0, int p1, object p2, object[] p3)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                if (p3 != null)
                {
                    for(int _i = 0; _i < p3.Length; ++_i) 
                    {
                        translator.PushAny(L, p3[_i]);
                    }
                }
                
                PCall(L, 3 + (p3 != null ? p3.Length : 0), 1, __gen_error);
                
                var __gen_ret = (jaldatec.system.Timer)translator.GetObject(L, __gen_error + 1, typeof(jaldatec.system.Timer));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// A float and one object, then the elements of p2, with a base count of 2.
        /// </summary>
        public jaldatec.system.Timer __Gen_Delegate_Imp2980(float p0, object p1, object[] p2)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                translator.PushAny(L, p1);
                if (p2 != null)
                {
                    for(int _i = 0; _i < p2.Length; ++_i) 
                    {
                        translator.PushAny(L, p2[_i]);
                    }
                }
                
                // For example, p2 = {x} gives 2 + 1 = 3 arguments.
                PCall(L, 2 + (p2 != null ? p2.Length : 0), 1, __gen_error);
                
                var __gen_ret = (jaldatec.system.Timer)translator.GetObject(L, __gen_error + 1, typeof(jaldatec.system.Timer));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Fixed five-argument form: a float, an int and three objects, with no array spreading.
        /// </summary>
        public jaldatec.system.Timer __Gen_Delegate_Imp2981(float p0, int p1, object p2, object p3, object p4)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                
                PCall(L, 5, 1, __gen_error);
                
                var __gen_ret = (jaldatec.system.Timer)translator.GetObject(L, __gen_error + 1, typeof(jaldatec.system.Timer));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// A float and three objects, giving four fixed arguments and a Timer result.
        /// </summary>
        public jaldatec.system.Timer __Gen_Delegate_Imp2982(float p0, object p1, object p2, object p3)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                
                PCall(L, 4, 1, __gen_error);
                
                var __gen_ret = (jaldatec.system.Timer)translator.GetObject(L, __gen_error + 1, typeof(jaldatec.system.Timer));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// A float, an int and two objects, giving four fixed arguments.
        /// </summary>
        public jaldatec.system.Timer __Gen_Delegate_Imp2983(float p0, int p1, object p2, object p3)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                
                PCall(L, 4, 1, __gen_error);
                
                var __gen_ret = (jaldatec.system.Timer)translator.GetObject(L, __gen_error + 1, typeof(jaldatec.system.Timer));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// A float and two objects, giving three fixed arguments.
        /// </summary>
        public jaldatec.system.Timer __Gen_Delegate_Imp2984(float p0, object p1, object p2)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                
                var __gen_ret = (jaldatec.system.Timer)translator.GetObject(L, __gen_error + 1, typeof(jaldatec.system.Timer));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Passes an object, a jaldatec.events.TimerEvent.Type value and an object, and expects no
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp2985(object p0, jaldatec.events.TimerEvent.Type p1, object p2)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The nested enum goes through the typed Push overload, like the other enum
                // parameters in this class.
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 0, __gen_error);
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Takes object, float and long arguments and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp2986(object p0, float p1, long p2)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                // The long uses lua_pushint64 rather than lua_pushnumber; through a double,
                // 9007199254740993 (2^53 + 1) would round to 9007199254740992.
                XLua.LuaDLL.Lua.lua_pushint64(L, p2);
                
                PCall(L, 3, 0, __gen_error);
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns the Lua result as an HKResLoad.
        /// </summary>
        public HKResLoad __Gen_Delegate_Imp2987()
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                
                PCall(L, 0, 1, __gen_error);
                
                var __gen_ret = (HKResLoad)translator.GetObject(L, __gen_error + 1, typeof(HKResLoad));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Two objects in, with the result converted to a TextAsset.
        /// </summary>
        public UnityEngine.TextAsset __Gen_Delegate_Imp2988(object p0, object p1)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                
                var __gen_ret = (UnityEngine.TextAsset)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.TextAsset));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Same argument shape as the method above, with the result converted to a
        /// ScriptableObject.
        /// </summary>
        public UnityEngine.ScriptableObject __Gen_Delegate_Imp2989(object p0, object p1)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, __gen_error);
                
                var __gen_ret = (UnityEngine.ScriptableObject)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.ScriptableObject));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// One object in; the result has to convert to a List of ScriptableObject, or be null, for
        /// the cast to succeed.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.ScriptableObject> __Gen_Delegate_Imp2990(object p0)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, __gen_error);
                
                var __gen_ret = (System.Collections.Generic.List<UnityEngine.ScriptableObject>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<UnityEngine.ScriptableObject>));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Six arguments in order: two objects, a bool, an AssetBundleType, an object and a bool.
        /// Returns a UnityEngine.Object.
        /// </summary>
        public UnityEngine.Object __Gen_Delegate_Imp2991(object p0, object p1, bool p2, AssetBundleType p3, object p4, bool p5)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // Booleans go straight to lua_pushboolean with no translator involvement.
                LuaAPI.lua_pushboolean(L, p2);
                translator.Push(L, p3);
                translator.PushAny(L, p4);
                LuaAPI.lua_pushboolean(L, p5);
                
                // 6 matches the six pushes above; reordering the pushes changes which Lua
                // parameter each value lands in.
                PCall(L, 6, 1, __gen_error);
                
                var __gen_ret = (UnityEngine.Object)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.Object));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Five-argument form where the enum comes before the bool, the reverse of the method
        /// above, because the push order follows the C# parameter order.
        /// </summary>
        public UnityEngine.Object __Gen_Delegate_Imp2992(object p0, object p1, AssetBundleType p2, bool p3, object p4)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                translator.PushAny(L, p4);
                
                PCall(L, 5, 1, __gen_error);
                
                var __gen_ret = (UnityEngine.Object)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.Object));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Three objects and an AssetBundleType, with no result requested.
        /// </summary>
        public void __Gen_Delegate_Imp2993(object p0, object p1, object p2, AssetBundleType p3)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.Push(L, p3);
                
                PCall(L, 4, 0, __gen_error);
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Three objects in, with the result converted to UnityEngine.Object.
        /// </summary>
        public UnityEngine.Object __Gen_Delegate_Imp2994(object p0, object p1, object p2)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, __gen_error);
                
                var __gen_ret = (UnityEngine.Object)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.Object));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                
                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Two objects and an AssetBundleType, with no result requested.
        /// </summary>
        public void __Gen_Delegate_Imp2995(object p0, object p1, AssetBundleType p2)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                
                PCall(L, 3, 0, __gen_error);
                
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
        /// <summary>
        /// Takes an object, a Vector3 and two floats, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp2996(object p0, UnityEngine.Vector3 p1, float p2, float p3)
        {
            object __cl_gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__cl_gen_lock);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The Vector3 goes through the translator's dedicated PushUnityEngineVector3
                // method instead of PushAny.
                translator.PushUnityEngineVector3(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                
                PCall(L, 4, 0, __gen_error);
                
                // With no result requested, this settop is the only stack cleanup, and it returns
                // the stack to its height before pcall_prepare.
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__cl_gen_lock);
            }
        }
        
    }
}
