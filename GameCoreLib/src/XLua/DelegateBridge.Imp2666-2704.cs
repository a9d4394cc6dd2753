/*
 * Each method lets C# call one Lua function, the one held by luaReference, as if it were a typed
 * delegate. Under the environment lock it prepares a protected call, pushes the C# arguments onto
 * the shared Lua stack, runs PCall, turns the result slot back into the C# return type and resets
 * the stack. Every body shares luaEnv.rawL, luaEnv.translator, errorFuncRef and luaReference, so
 * the order prepare, push, call, read, settop must hold inside each body. The methods differ only
 * in how each argument type is pushed and in how the result is read back, or whether one is read
 * at all.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Takes an int and returns a GameObject; this body is the template every other method here
        /// repeats, changing only the pushes, the counts given to PCall and the result conversion.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp2666(int p0)
        {
            UnityEngine.GameObject __gen_ret;
            // All methods use the same Lua state and stack through luaEnv.rawL, so two threads
            // interleaving pushes would read each other's slots; the lock keeps each
            // prepare-to-settop sequence whole.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // __gen_error is the stack index returned by pcall_prepare; the code treats
                // everything from that slot upward as belonging to this call, which is why the
                // result is read at __gen_error + 1 and the stack is cut back to __gen_error - 1.
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                // The int is pushed as a Lua integer directly, with no boxing or translator
                // lookup.
                LuaAPI.xlua_pushinteger(L, p0);

                // The two numbers are the argument count and the expected result count; the
                // argument count must equal the number of values pushed just above, or the Lua
                // function receives shifted or missing arguments.
                PCall(L, 1, 1, __gen_error);

                // GetObject converts the first result slot toward the requested type and the cast
                // then fixes the static type; a value that converts to some other type makes the
                // cast throw InvalidCastException.
                __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.GameObject));
                // With __gen_error equal to 5, for example, the result was read from slot 6 and
                // settop(4) leaves slots 1 to 4 as the caller had them, removing the error handler
                // and the result together.
                LuaAPI.lua_settop(L, __gen_error - 1);
                // The return value is already a C# object at this point, so dropping its stack
                // slot just before returning does not affect it.
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a Rect and a bool to Lua and reads back a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp2667(UnityEngine.Rect p0, bool p1)
        {
            bool __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                // Rect is a struct, so it is boxed to object and handed to the translator's
                // general Push, which picks the conversion; the bool that follows goes through the
                // native Lua push.
                translator.Push(L, (object)p0);
                LuaAPI.lua_pushboolean(L, p1);

                PCall(L, 2, 1, __gen_error);

                // lua_toboolean applies Lua truth rules: only nil and false give false, so a Lua
                // function returning 0 or an empty string yields true here, and one returning
                // nothing yields false because the missing result is filled with nil.
                __gen_ret = LuaAPI.lua_toboolean(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an int and returns a Vector2 read back as a struct.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp2668(int p0)
        {
            UnityEngine.Vector2 __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                LuaAPI.xlua_pushinteger(L, p0);

                PCall(L, 1, 1, __gen_error);

                // The out overload of Get fills the struct local directly, so there is no
                // GetObject call and no cast as in the reference-type methods.
                translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls Lua with a Rect and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp2669(UnityEngine.Rect p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.Push(L, (object)p0);

                // Zero results are requested, so nothing is read back; the settop below is still
                // needed to drop the error handler pushed by pcall_prepare.
                PCall(L, 1, 0, __gen_error);
                
                LuaAPI.lua_settop(L, __gen_error - 1);
                
            }
        }
        
        /// <summary>
        /// Calls Lua with a LayerMask and expects no result; the mask is boxed and pushed like the
        /// Rect above.
        /// </summary>
        public void __Gen_Delegate_Imp2670(UnityEngine.LayerMask p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.Push(L, (object)p0);

                PCall(L, 1, 0, __gen_error);
                
                LuaAPI.lua_settop(L, __gen_error - 1);
                
            }
        }
        
        /// <summary>
        /// Calls Lua with no arguments and returns a LayerMask.
        /// </summary>
        public UnityEngine.LayerMask __Gen_Delegate_Imp2671()
        {
            UnityEngine.LayerMask __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                
                // An argument count of 0 matches the empty push section; the explicit generic Get
                // reads the first result slot into the LayerMask local.
                PCall(L, 0, 1, __gen_error);
                translator.Get<UnityEngine.LayerMask>(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object, an int and another object, and returns a Finger.
        /// </summary>
        public Finger __Gen_Delegate_Imp2672(object p0, int p1, object p2)
        {
            Finger __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                // PushAny is used for parameters typed object, leaving the translator to choose
                // how to represent the runtime value, unlike the typed pushes used for int and
                // bool.
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);

                // Lua receives the values in push order, so p0, p1 and p2 arrive as its first,
                // second and third arguments.
                PCall(L, 3, 1, __gen_error);

                // The Finger result is read through GetObject and cast, the same path used for
                // every class-typed result in this file.
                __gen_ret = (Finger)translator.GetObject(L, __gen_error + 1, typeof(Finger));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and an int, and returns a Vector2 through the struct Get overload.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp2673(object p0, int p1)
        {
            UnityEngine.Vector2 __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);

                PCall(L, 2, 1, __gen_error);

                translator.Get(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object, a Rect and a bool, and returns a bool with Lua truth rules as
        /// described for the earlier boolean result.
        /// </summary>
        public bool __Gen_Delegate_Imp2674(object p0, UnityEngine.Rect p1, bool p2)
        {
            bool __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);
                translator.Push(L, (object)p1);
                LuaAPI.lua_pushboolean(L, p2);

                // Three values were pushed, so the call is made with 3 arguments and 1 expected
                // result.
                PCall(L, 3, 1, __gen_error);

                __gen_ret = LuaAPI.lua_toboolean(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a Rect and returns a Rect; since Rect is a struct, the returned value is a
        /// separate copy read from the result slot, not p0 changed in place.
        /// </summary>
        public UnityEngine.Rect __Gen_Delegate_Imp2675(UnityEngine.Rect p0)
        {
            UnityEngine.Rect __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.Push(L, (object)p0);

                PCall(L, 1, 1, __gen_error);
                translator.Get<UnityEngine.Rect>(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and returns an Action over IEventObject built from the Lua result.
        /// </summary>
        public System.Action<IEventObject> __Gen_Delegate_Imp2676(object p0)
        {
            System.Action<IEventObject> __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);

                PCall(L, 1, 1, __gen_error);

                // GetDelegate converts the result slot into a C# delegate of the requested type
                // instead of an ordinary object, so the caller receives something it can invoke
                // later.
                __gen_ret = translator.GetDelegate<System.Action<IEventObject>>(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and returns an object array.
        /// </summary>
        public object[] __Gen_Delegate_Imp2677(object p0)
        {
            object[] __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);

                PCall(L, 1, 1, __gen_error);

                // The result is requested as System.Object[] and cast, so a Lua value that
                // converts to anything else makes the cast throw.
                __gen_ret = (System.Object[])translator.GetObject(L, __gen_error + 1, typeof(System.Object[]));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and an int and returns the result untyped.
        /// </summary>
        public object __Gen_Delegate_Imp2678(object p0, int p1)
        {
            object __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);

                PCall(L, 2, 1, __gen_error);

                // Asking for System.Object needs no cast, so any convertible Lua value comes back
                // as is.
                __gen_ret = translator.GetObject(L, __gen_error + 1, typeof(System.Object));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls Lua with no arguments and returns a GlobalDispatcher.
        /// </summary>
        public Com.EpixCode.Util.Events.EpixEvents.GlobalDispatcher __Gen_Delegate_Imp2679()
        {
            Com.EpixCode.Util.Events.EpixEvents.GlobalDispatcher __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                
                // No arguments were pushed, so the argument count is 0 and the Lua function is
                // called with none.
                PCall(L, 0, 1, __gen_error);

                __gen_ret = (Com.EpixCode.Util.Events.EpixEvents.GlobalDispatcher)translator.GetObject(L, __gen_error + 1, typeof(Com.EpixCode.Util.Events.EpixEvents.GlobalDispatcher));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and returns an EventObject.
        /// </summary>
        public Com.EpixCode.Util.Events.EpixEvents.EventObject __Gen_Delegate_Imp2680(object p0, object p1)
        {
            Com.EpixCode.Util.Events.EpixEvents.EventObject __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);
                translator.PushAny(L, p1);

                PCall(L, 2, 1, __gen_error);

                __gen_ret = (Com.EpixCode.Util.Events.EpixEvents.EventObject)translator.GetObject(L, __gen_error + 1, typeof(Com.EpixCode.Util.Events.EpixEvents.EventObject));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and an int, and returns a ListenerObject.
        /// </summary>
        public Com.EpixCode.Util.Events.EpixEvents.ListenerObject __Gen_Delegate_Imp2681(object p0, object p1, int p2)
        {
            Com.EpixCode.Util.Events.EpixEvents.ListenerObject __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);

                PCall(L, 3, 1, __gen_error);

                __gen_ret = (Com.EpixCode.Util.Events.EpixEvents.ListenerObject)translator.GetObject(L, __gen_error + 1, typeof(Com.EpixCode.Util.Events.EpixEvents.ListenerObject));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and returns a non-generic ICollection.
        /// </summary>
        public System.Collections.ICollection __Gen_Delegate_Imp2682(object p0)
        {
            System.Collections.ICollection __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);

                PCall(L, 1, 1, __gen_error);

                __gen_ret = (System.Collections.ICollection)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.ICollection));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and returns an IDictionaryEnumerator.
        /// </summary>
        public System.Collections.IDictionaryEnumerator __Gen_Delegate_Imp2683(object p0)
        {
            System.Collections.IDictionaryEnumerator __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);

                PCall(L, 1, 1, __gen_error);

                __gen_ret = (System.Collections.IDictionaryEnumerator)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.IDictionaryEnumerator));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and returns a string-keyed dictionary of LitJson JsonData values.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, LitJson.JsonData> __Gen_Delegate_Imp2684(object p0)
        {
            System.Collections.Generic.IDictionary<string, LitJson.JsonData> __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);

                PCall(L, 1, 1, __gen_error);

                // The generic interface type is passed to GetObject as the target, so the result
                // must convert to IDictionary<string, JsonData> for the cast to pass.
                __gen_ret = (System.Collections.Generic.IDictionary<string, LitJson.JsonData>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.IDictionary<string, LitJson.JsonData>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and an int, and returns a JsonData.
        /// </summary>
        public LitJson.JsonData __Gen_Delegate_Imp2685(object p0, int p1)
        {
            LitJson.JsonData __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);

                PCall(L, 2, 1, __gen_error);

                __gen_ret = (LitJson.JsonData)translator.GetObject(L, __gen_error + 1, typeof(LitJson.JsonData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and returns a non-generic IDictionary.
        /// </summary>
        public System.Collections.IDictionary __Gen_Delegate_Imp2686(object p0)
        {
            System.Collections.IDictionary __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);

                PCall(L, 1, 1, __gen_error);

                __gen_ret = (System.Collections.IDictionary)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.IDictionary));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and returns a non-generic IList.
        /// </summary>
        public System.Collections.IList __Gen_Delegate_Imp2687(object p0)
        {
            System.Collections.IList __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);

                PCall(L, 1, 1, __gen_error);

                __gen_ret = (System.Collections.IList)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.IList));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and returns a LitJson JsonType.
        /// </summary>
        public LitJson.JsonType __Gen_Delegate_Imp2688(object p0)
        {
            LitJson.JsonType __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);

                PCall(L, 1, 1, __gen_error);
                // JsonType is an enum, a value type, so it is read with the struct Get overload
                // instead of GetObject and a cast.
                translator.Get<LitJson.JsonType>(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and a JsonType, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp2689(object p0, LitJson.JsonType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);
                // The enum is boxed to object so the translator's general Push picks its Lua form.
                translator.Push(L, (object)p1);

                PCall(L, 2, 0, __gen_error);
                
                LuaAPI.lua_settop(L, __gen_error - 1);
                
            }
        }
        
        /// <summary>
        /// Passes a bool and returns a JsonData.
        /// </summary>
        public LitJson.JsonData __Gen_Delegate_Imp2690(bool p0)
        {
            LitJson.JsonData __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                LuaAPI.lua_pushboolean(L, p0);

                PCall(L, 1, 1, __gen_error);

                __gen_ret = (LitJson.JsonData)translator.GetObject(L, __gen_error + 1, typeof(LitJson.JsonData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a double and returns a JsonData.
        /// </summary>
        public LitJson.JsonData __Gen_Delegate_Imp2691(double p0)
        {
            LitJson.JsonData __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                // lua_pushnumber takes the double as a Lua number with no conversion step.
                LuaAPI.lua_pushnumber(L, p0);

                PCall(L, 1, 1, __gen_error);

                __gen_ret = (LitJson.JsonData)translator.GetObject(L, __gen_error + 1, typeof(LitJson.JsonData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an int and returns a JsonData.
        /// </summary>
        public LitJson.JsonData __Gen_Delegate_Imp2692(int p0)
        {
            LitJson.JsonData __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                LuaAPI.xlua_pushinteger(L, p0);

                PCall(L, 1, 1, __gen_error);

                __gen_ret = (LitJson.JsonData)translator.GetObject(L, __gen_error + 1, typeof(LitJson.JsonData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a long and returns a JsonData.
        /// </summary>
        public LitJson.JsonData __Gen_Delegate_Imp2693(long p0)
        {
            LitJson.JsonData __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                // The long uses the 64-bit push rather than lua_pushnumber, since a double cannot
                // hold every long: 9007199254740993 would become 9007199254740992.
                LuaAPI.lua_pushint64(L, p0);

                PCall(L, 1, 1, __gen_error);

                __gen_ret = (LitJson.JsonData)translator.GetObject(L, __gen_error + 1, typeof(LitJson.JsonData));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and returns a reflection MethodInfo.
        /// </summary>
        public System.Reflection.MethodInfo __Gen_Delegate_Imp2694(object p0, object p1)
        {
            System.Reflection.MethodInfo __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);
                translator.PushAny(L, p1);

                PCall(L, 2, 1, __gen_error);

                __gen_ret = (System.Reflection.MethodInfo)translator.GetObject(L, __gen_error + 1, typeof(System.Reflection.MethodInfo));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and returns a LitJson IJsonWrapper.
        /// </summary>
        public LitJson.IJsonWrapper __Gen_Delegate_Imp2695(object p0, object p1)
        {
            LitJson.IJsonWrapper __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);
                translator.PushAny(L, p1);

                PCall(L, 2, 1, __gen_error);

                __gen_ret = (LitJson.IJsonWrapper)translator.GetObject(L, __gen_error + 1, typeof(LitJson.IJsonWrapper));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and returns a LitJson JsonToken.
        /// </summary>
        public LitJson.JsonToken __Gen_Delegate_Imp2696(object p0)
        {
            LitJson.JsonToken __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);

                PCall(L, 1, 1, __gen_error);
                // JsonToken is read with the struct Get overload, as the other enum and struct
                // results are.
                translator.Get<LitJson.JsonToken>(L, __gen_error + 1, out __gen_ret);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and returns a TextWriter.
        /// </summary>
        public System.IO.TextWriter __Gen_Delegate_Imp2697(object p0)
        {
            System.IO.TextWriter __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);

                PCall(L, 1, 1, __gen_error);

                __gen_ret = (System.IO.TextWriter)translator.GetObject(L, __gen_error + 1, typeof(System.IO.TextWriter));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and a decimal, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp2698(object p0, decimal p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);
                // decimal has its own translator push rather than the general boxed Push used for
                // other value types here.
                translator.PushDecimal(L, p1);

                PCall(L, 2, 0, __gen_error);
                
                LuaAPI.lua_settop(L, __gen_error - 1);
                
            }
        }
        
        /// <summary>
        /// Passes an object and a ulong, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp2699(object p0, ulong p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);
                // The unsigned 64-bit push is used because values above long.MaxValue, such as
                // 18446744073709551615, do not fit the signed int64 push.
                LuaAPI.lua_pushuint64(L, p1);

                PCall(L, 2, 0, __gen_error);
                
                LuaAPI.lua_settop(L, __gen_error - 1);
                
            }
        }
        
        /// <summary>
        /// Passes an object and returns an InvGameItem.
        /// </summary>
        public InvGameItem __Gen_Delegate_Imp2700(object p0)
        {
            InvGameItem __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);

                PCall(L, 1, 1, __gen_error);

                __gen_ret = (InvGameItem)translator.GetObject(L, __gen_error + 1, typeof(InvGameItem));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and returns an InvGameItem.
        /// </summary>
        public InvGameItem __Gen_Delegate_Imp2701(object p0, object p1)
        {
            InvGameItem __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);
                translator.PushAny(L, p1);

                PCall(L, 2, 1, __gen_error);

                __gen_ret = (InvGameItem)translator.GetObject(L, __gen_error + 1, typeof(InvGameItem));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and returns a List of InvGameItem.
        /// </summary>
        public System.Collections.Generic.List<InvGameItem> __Gen_Delegate_Imp2702(object p0)
        {
            System.Collections.Generic.List<InvGameItem> __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);

                PCall(L, 1, 1, __gen_error);

                // The concrete List type is requested, so the result must convert to that exact
                // generic list for the cast to pass.
                __gen_ret = (System.Collections.Generic.List<InvGameItem>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<InvGameItem>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and an int, and returns an InvGameItem.
        /// </summary>
        public InvGameItem __Gen_Delegate_Imp2703(object p0, int p1)
        {
            InvGameItem __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);

                PCall(L, 2, 1, __gen_error);

                __gen_ret = (InvGameItem)translator.GetObject(L, __gen_error + 1, typeof(InvGameItem));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object, an int and another object, and returns an InvGameItem.
        /// </summary>
        public InvGameItem __Gen_Delegate_Imp2704(object p0, int p1, object p2)
        {
            InvGameItem __gen_ret;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var __gen_error = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;

                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);

                // Three pushes, so 3 arguments and 1 result.
                PCall(L, 3, 1, __gen_error);

                __gen_ret = (InvGameItem)translator.GetObject(L, __gen_error + 1, typeof(InvGameItem));
                // As in every method, the stack goes back to just below the error handler before
                // the InvGameItem result is returned.
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
    }
}
