/*
 * Adapts fixed C# delegate signatures to calls into one Lua function. Each method locks the shared
 * Lua environment and readies a protected call of the function referenced by luaReference, with
 * errorFuncRef as its error handler. It then pushes its parameters left to right, runs PCall with
 * matching argument and result counts, converts any results back to C#, and trims the Lua stack.
 * The methods share luaEnv's raw state, its translator and its lock, and none keeps state of its
 * own between calls. Results are read from err + 1 upward, and every method ends with
 * lua_settop(L, err - 1), which drops everything from err upward. Vector2, Vector3, Bounds and
 * Color use type-specific translator pushes; floats, bools, ints and chars use raw LuaDLL pushes;
 * DateTime and the Units enum use translator.Push; object parameters use PushAny.
 */
namespace XLua
{
    using System;
    using System.Collections.Generic;

    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with two arbitrary values and returns its single result as a
        /// UIDrawCall. The steps here are the pattern every method in this class follows; only the
        /// pushes, the counts given to PCall and the conversion of the result differ.
        /// </summary>
        public UIDrawCall __Gen_Delegate_Imp2889(object p0, object p1)
        {
            // The whole push, call, read and trim sequence holds luaEnvLock because the Lua stack
            // is shared. Another thread pushing between these steps would shift every index
            // computed from err.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // err is the stack index returned by pcall_prepare for this call. Every later
                // index is computed from it, so it must be taken before any argument is pushed.
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // Arguments are pushed in parameter order, and that order becomes their position
                // as Lua function arguments. PushAny takes the value as object, so any C# value
                // can be passed.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                // The 2 must equal the number of values pushed above, and the 1 is the number of
                // results asked for, which fixes how many result slots follow err.
                PCall(L, 2, 1, err);          
                
                // The first result is read at err + 1. GetObject converts it for the requested
                // type, and the cast gives it the declared return type.
                UIDrawCall __gen_ret = (UIDrawCall)translator.GetObject(L, err + 1, typeof(UIDrawCall));
                // Trimming to err - 1 removes the prepared slot, the result and anything above
                // them, leaving only what sat below err. The result has already been converted, so
                // dropping it from the stack loses nothing.
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes a value and two Vector2s and reads back a Vector3. Value-type results are filled
        /// through translator.Get with an out variable rather than cast from GetObject.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp2890(object p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // Vector2 arguments use the translator's type-specific push instead of PushAny, so
                // they are not passed as object.
                translator.PushUnityEngineVector2(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                
                PCall(L, 3, 1, err);          
                
                // No cast is involved: the result is written straight into __gen_ret by the out
                // overload chosen from its Vector3 type.
                UnityEngine.Vector3 __gen_ret;translator.Get(L, err + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Models a delegate whose Bounds parameter is passed by ref. Lua receives the incoming
        /// Bounds as an ordinary third argument and is expected to return the new Bounds as a
        /// second return value after the bool.
        /// </summary>
        public bool __Gen_Delegate_Imp2891(object p0, object p1, ref UnityEngine.Bounds p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The current Bounds is pushed by value, so changes Lua makes to it reach the
                // caller only through the second return value read after the call.
                translator.PushUnityEngineBounds(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                // Four arguments and two results: the bool return plus one extra result for the
                // ref parameter.
                PCall(L, 4, 2, err);          
                
                // Results are laid out in order from err + 1, so the second result, at err + 2, is
                // copied back into the ref parameter. For example, a Lua return of (true, b) sets
                // p2 to b and returns true.
                translator.Get(L, err + 2, out p2);
                // lua_toboolean follows Lua truthiness, so any result other than false or nil,
                // including 0, gives true.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, err + 1);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes a value and a bool and returns the result as a UIPanel. The bool goes through
        /// lua_pushboolean, so Lua sees a real boolean.
        /// </summary>
        public UIPanel __Gen_Delegate_Imp2892(object p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                PCall(L, 2, 1, err);          
                
                UIPanel __gen_ret = (UIPanel)translator.GetObject(L, err + 1, typeof(UIPanel));
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Takes one value and reads the result as the Constraint enum through the generic Get,
        /// which converts the Lua value at err + 1 into that enum.
        /// </summary>
        public UIRoot.Constraint __Gen_Delegate_Imp2893(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err);          
                
                UIRoot.Constraint __gen_ret;translator.Get<UIRoot.Constraint>(L, err + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same shape as the method above, but the result is read as the Scaling enum.
        /// </summary>
        public UIRoot.Scaling __Gen_Delegate_Imp2894(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err);          
                
                UIRoot.Scaling __gen_ret;translator.Get<UIRoot.Scaling>(L, err + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Returns the Lua result as a read-only collection of GameObjects; GetObject is asked for
        /// that exact generic type, and the cast matches it.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<UnityEngine.GameObject> __Gen_Delegate_Imp2895(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err);          
                
                System.Collections.ObjectModel.ReadOnlyCollection<UnityEngine.GameObject> __gen_ret = (System.Collections.ObjectModel.ReadOnlyCollection<UnityEngine.GameObject>)translator.GetObject(L, err + 1, typeof(System.Collections.ObjectModel.ReadOnlyCollection<UnityEngine.GameObject>));
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes a value, a Vector3 and a float, and returns a list of GameObjects.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.GameObject> __Gen_Delegate_Imp2896(object p0, UnityEngine.Vector3 p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                // lua_pushnumber widens the float to a Lua number, so Lua receives a double
                // holding exactly the same value.
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                PCall(L, 3, 1, err);          
                
                System.Collections.Generic.List<UnityEngine.GameObject> __gen_ret = (System.Collections.Generic.List<UnityEngine.GameObject>)translator.GetObject(L, err + 1, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Like the list-returning method above, but with two values and a bool as arguments.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.GameObject> __Gen_Delegate_Imp2897(object p0, object p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                PCall(L, 3, 1, err);          
                
                System.Collections.Generic.List<UnityEngine.GameObject> __gen_ret = (System.Collections.Generic.List<UnityEngine.GameObject>)translator.GetObject(L, err + 1, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// The int is pushed first, as a Lua integer via xlua_pushinteger, followed by a value and
        /// a bool.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.GameObject> __Gen_Delegate_Imp2898(int p0, object p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                PCall(L, 3, 1, err);          
                
                System.Collections.Generic.List<UnityEngine.GameObject> __gen_ret = (System.Collections.Generic.List<UnityEngine.GameObject>)translator.GetObject(L, err + 1, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes a value and an int and reads the result back as a Tag object.
        /// </summary>
        public PigeonCoopToolkit.AllTheTags.Internal.Tag __Gen_Delegate_Imp2899(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, err);          
                
                PigeonCoopToolkit.AllTheTags.Internal.Tag __gen_ret = (PigeonCoopToolkit.AllTheTags.Internal.Tag)translator.GetObject(L, err + 1, typeof(PigeonCoopToolkit.AllTheTags.Internal.Tag));
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Variant of the method above taking two values instead of a value and an int; both go
        /// through PushAny.
        /// </summary>
        public PigeonCoopToolkit.AllTheTags.Internal.Tag __Gen_Delegate_Imp2900(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, err);          
                
                PigeonCoopToolkit.AllTheTags.Internal.Tag __gen_ret = (PigeonCoopToolkit.AllTheTags.Internal.Tag)translator.GetObject(L, err + 1, typeof(PigeonCoopToolkit.AllTheTags.Internal.Tag));
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Void delegate: two Vector3s, a float and an int are pushed, and the Lua function is
        /// called for its effects only.
        /// </summary>
        public void __Gen_Delegate_Imp2901(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, float p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineVector3(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                // Zero results are requested, so nothing is read back. The settop below is still
                // needed to remove the prepared slot.
                PCall(L, 4, 0, err);          
                
                LuaDLL.Lua.lua_settop(L, err - 1);
            }
        }
        /// <summary>
        /// Same as the method above without the trailing int, so PCall is told three arguments.
        /// </summary>
        public void __Gen_Delegate_Imp2902(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineVector3(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                PCall(L, 3, 0, err);          
                
                LuaDLL.Lua.lua_settop(L, err - 1);
            }
        }
        /// <summary>
        /// Converts a float into the Units enum by calling Lua. The translator is needed only to
        /// read the result, since the argument is pushed with a raw LuaDLL call.
        /// </summary>
        public vp_TimeUtility.Units __Gen_Delegate_Imp2903(float p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_pushnumber(L, p0);
                
                PCall(L, 1, 1, err);          
                
                vp_TimeUtility.Units __gen_ret;translator.Get<vp_TimeUtility.Units>(L, err + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Reverse direction of the method above: a Units value goes in and a float comes out.
        /// </summary>
        public float __Gen_Delegate_Imp2904(vp_TimeUtility.Units p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // The enum argument goes through translator.Push rather than a raw number push, so
                // its conversion is left to the translator.
                translator.Push(L, p0);
                
                PCall(L, 1, 1, err);          
                
                // lua_tonumber yields a double, and the cast narrows it to float. A result such as
                // 0.1 therefore comes back as the nearest float, 0.100000001.
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, err + 1);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Takes a float, six bools and a char and returns a string. Every argument has a raw
        /// LuaDLL push, so this method never fetches the translator.
        /// </summary>
        public string __Gen_Delegate_Imp2905(float p0, bool p1, bool p2, bool p3, bool p4, bool p5, bool p6, char p7)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                LuaDLL.Lua.lua_pushnumber(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                LuaDLL.Lua.lua_pushboolean(L, p5);
                LuaDLL.Lua.lua_pushboolean(L, p6);
                // The char is implicitly converted to int and pushed as a Lua integer, so Lua sees
                // its code unit: 'a' arrives as 97.
                LuaDLL.Lua.xlua_pushinteger(L, p7);
                
                // Eight arguments were pushed above, and one result is requested.
                PCall(L, 8, 1, err);          
                
                // The string result is read straight off the stack at err + 1 with lua_tostring.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, err + 1);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same argument layout as the method above, except that the first argument is a DateTime,
        /// which needs the translator.
        /// </summary>
        public string __Gen_Delegate_Imp2906(System.DateTime p0, bool p1, bool p2, bool p3, bool p4, bool p5, bool p6, char p7)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // DateTime has no raw LuaDLL push here, so it goes through translator.Push.
                translator.Push(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                LuaDLL.Lua.lua_pushboolean(L, p5);
                LuaDLL.Lua.lua_pushboolean(L, p6);
                LuaDLL.Lua.xlua_pushinteger(L, p7);
                
                PCall(L, 8, 1, err);          
                
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, err + 1);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Drops the leading number of the two methods above: six bools and a char, seven arguments
        /// in all.
        /// </summary>
        public string __Gen_Delegate_Imp2907(bool p0, bool p1, bool p2, bool p3, bool p4, bool p5, char p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                LuaDLL.Lua.lua_pushboolean(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                LuaDLL.Lua.lua_pushboolean(L, p5);
                LuaDLL.Lua.xlua_pushinteger(L, p6);
                
                PCall(L, 7, 1, err);          
                
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, err + 1);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Converts a DateTime into a Units enum value through the Lua function, read back with the
        /// generic Get.
        /// </summary>
        public vp_TimeUtility.Units __Gen_Delegate_Imp2908(System.DateTime p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, err);          
                
                vp_TimeUtility.Units __gen_ret;translator.Get<vp_TimeUtility.Units>(L, err + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Calls the Lua function with no arguments. err still anchors the result, which is read at
        /// err + 1 exactly as in the methods with arguments.
        /// </summary>
        public vp_TimeUtility.Units __Gen_Delegate_Imp2909()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                // Zero arguments and one result.
                PCall(L, 0, 1, err);          
                
                vp_TimeUtility.Units __gen_ret;translator.Get<vp_TimeUtility.Units>(L, err + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Takes a DateTime and returns the Lua number narrowed to float.
        /// </summary>
        public float __Gen_Delegate_Imp2910(System.DateTime p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, err);          
                
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, err + 1);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Takes a float and four bools and returns a float. With only raw pushes and a raw read,
        /// no translator is needed.
        /// </summary>
        public float __Gen_Delegate_Imp2911(float p0, bool p1, bool p2, bool p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                LuaDLL.Lua.lua_pushnumber(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                PCall(L, 5, 1, err);          
                
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, err + 1);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Takes a DateTime and a bool and reads back a Vector3 through the out-parameter Get.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp2912(System.DateTime p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                PCall(L, 2, 1, err);          
                
                UnityEngine.Vector3 __gen_ret;translator.Get(L, err + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Only a bool goes in; the Vector3 result is read the same way as in the method above.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp2913(bool p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_pushboolean(L, p0);
                
                PCall(L, 1, 1, err);          
                
                UnityEngine.Vector3 __gen_ret;translator.Get(L, err + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Calls the Lua function with two floats, each widened to a double by lua_pushnumber, and
        /// reads no result.
        /// </summary>
        public void __Gen_Delegate_Imp2914(float p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                LuaDLL.Lua.lua_pushnumber(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                PCall(L, 2, 0, err);          
                
                LuaDLL.Lua.lua_settop(L, err - 1);
            }
        }
        /// <summary>
        /// Void call with a float followed by two values. The different push methods must appear in
        /// parameter order, since Lua sees arguments only by position.
        /// </summary>
        public void __Gen_Delegate_Imp2915(float p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_pushnumber(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 0, err);          
                
                LuaDLL.Lua.lua_settop(L, err - 1);
            }
        }
        /// <summary>
        /// Like the method above with an int inserted as the third argument; the argument count
        /// given to PCall grows to four to match.
        /// </summary>
        public void __Gen_Delegate_Imp2916(float p0, object p1, int p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_pushnumber(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                translator.PushAny(L, p3);
                
                PCall(L, 4, 0, err);          
                
                LuaDLL.Lua.lua_settop(L, err - 1);
            }
        }
        /// <summary>
        /// Five arguments: float, value, int, float, value. Each numeric type keeps its own push,
        /// so Lua receives the int as an integer and the floats as numbers.
        /// </summary>
        public void __Gen_Delegate_Imp2917(float p0, object p1, int p2, float p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_pushnumber(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                translator.PushAny(L, p4);
                
                PCall(L, 5, 0, err);          
                
                LuaDLL.Lua.lua_settop(L, err - 1);
            }
        }
        /// <summary>
        /// A float followed by three values, all four passed to a call that returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp2918(float p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_pushnumber(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                
                PCall(L, 4, 0, err);          
                
                LuaDLL.Lua.lua_settop(L, err - 1);
            }
        }
        /// <summary>
        /// Float, two values, int, value: five arguments and no results.
        /// </summary>
        public void __Gen_Delegate_Imp2919(float p0, object p1, object p2, int p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_pushnumber(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                translator.PushAny(L, p4);
                
                PCall(L, 5, 0, err);          
                
                LuaDLL.Lua.lua_settop(L, err - 1);
            }
        }
        /// <summary>
        /// Six arguments in the order float, value, value, int, float, value, with no results.
        /// </summary>
        public void __Gen_Delegate_Imp2920(float p0, object p1, object p2, int p3, float p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_pushnumber(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                LuaDLL.Lua.lua_pushnumber(L, p4);
                translator.PushAny(L, p5);
                
                PCall(L, 6, 0, err);          
                
                LuaDLL.Lua.lua_settop(L, err - 1);
            }
        }
        /// <summary>
        /// The widest void call here: a float, four values, an int and a float.
        /// </summary>
        public void __Gen_Delegate_Imp2921(float p0, object p1, object p2, object p3, object p4, int p5, float p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_pushnumber(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                LuaDLL.Lua.xlua_pushinteger(L, p5);
                LuaDLL.Lua.lua_pushnumber(L, p6);
                
                // Seven matches the seven pushes above; this count must change whenever an
                // argument is added or removed.
                PCall(L, 7, 0, err);          
                
                LuaDLL.Lua.lua_settop(L, err - 1);
            }
        }
        /// <summary>
        /// Takes no arguments and reads the result as a Stats value through the generic Get.
        /// </summary>
        public vp_Timer.Stats __Gen_Delegate_Imp2922()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                
                PCall(L, 0, 1, err);          
                
                vp_Timer.Stats __gen_ret;translator.Get<vp_Timer.Stats>(L, err + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, err - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes a value, a Color and a float, and reads no result.
        /// </summary>
        public void __Gen_Delegate_Imp2923(object p0, UnityEngine.Color p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // Color uses the translator's type-specific push, as Vector2, Vector3 and Bounds
                // do elsewhere in this class.
                translator.PushUnityEngineColor(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                // Three arguments and zero results; the settop afterwards still restores the stack
                // below err.
                PCall(L, 3, 0, err);          
                
                LuaDLL.Lua.lua_settop(L, err - 1);
            }
        }
    } 
}
