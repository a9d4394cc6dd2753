/*
 * Lets C# code call a single Lua function, held through luaReference, with a fixed parameter list
 * and return type per method. Every method takes the environment lock, calls pcall_prepare to put
 * the error handler and the target function on the stack, and pushes its arguments left to right
 * with a push call chosen by parameter type. It then runs PCall with fixed argument and result
 * counts, converts the results starting at errFunc + 1, and cuts the stack back to errFunc - 1
 * before returning. All methods share luaEnv's raw state, translator and lock plus the
 * errorFuncRef and luaReference fields, and none keeps state of its own between calls. When the
 * Lua function returns several values, the first becomes the C# return value and the rest fill out
 * parameters in order; an array parameter is spread into separate Lua arguments.
 */
namespace XLua
{
    using System;
    using System.Collections.Generic;

    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with an object and a bool and returns its single result as a
        /// float.
        /// </summary>
        public float __Gen_Delegate_Imp1662(object p0,bool p1)
        {
            // Serializes every use of the shared Lua state across threads; the lock statement
            // releases the lock even if a call inside the block throws.
            lock (luaEnv.luaEnvLock)
            {
                // Every stack index used below refers to this raw state, so the lock must already
                // be held before it is touched.
                var L = luaEnv.rawL;
                // pcall_prepare pushes the error handler named by errorFuncRef and then the
                // function named by luaReference, and returns the handler's index. The function
                // therefore sits at errFunc + 1, its results start there after the call, and
                // errFunc - 1 is the stack height before this method began.
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // PushAny chooses the Lua representation from the runtime type of p0, because the
                // static type is only object.
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                // Passes two arguments and asks for exactly one result, which lands in the slot
                // the function occupied at errFunc + 1.
                PCall(L, 2, 1, errFunc);
                
                
                // Lua numbers come back as double and are narrowed to float, so precision beyond
                // about seven significant digits is lost.
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                
                // Removes the result and the error handler together, which restores the caller's
                // stack. For example, with 3 values on the stack beforehand, errFunc is 4, and
                // settop(3) leaves just those 3. The result must be converted before this line,
                // because its slot is discarded here.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Follows the same flow as the method above with a Vector2 between the object and the
        /// bool; three values are pushed, so PCall is told 3.
        /// </summary>
        public float __Gen_Delegate_Imp1663(object p0,UnityEngine.Vector2 p1,bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The Vector2 goes through the translator's dedicated Vector2 push rather than
                // PushAny.
                translator.PushUnityEngineVector2(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Returns a Vector3 that translator.Get fills through an out variable, instead of using
        /// GetObject and a cast.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp1664(object p0,UnityEngine.Vector3 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                // Reads the struct out of the result slot while that slot still exists, before
                // settop discards it.
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Takes a Vector2 and returns a Vector3, with the argument order object first.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp1665(object p0,UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// lua_pushint64 carries all 64 bits of p0 into Lua, unlike the int path used for 32-bit
        /// values in other methods.
        /// </summary>
        public string __Gen_Delegate_Imp1666(long p0,object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_pushint64(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                // Converts the single result slot to a C# string before the stack is trimmed.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Takes a single long argument; the DateTime result is read through translator.Get.
        /// </summary>
        public System.DateTime __Gen_Delegate_Imp1667(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_pushint64(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                System.DateTime __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Only plain integers go in and a string comes out, so the translator is never fetched in
        /// this method.
        /// </summary>
        public string __Gen_Delegate_Imp1668(int p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                // xlua_pushinteger pushes the int straight onto the stack without going through
                // the translator.
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// With a void signature, PCall is asked for zero results, so nothing is read back and
        /// settop only has the handler left to remove.
        /// </summary>
        public void __Gen_Delegate_Imp1669(object p0,object p1,HKUIDefine.WindowType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The enum goes through the typed Push call rather than PushAny, while the two
                // object arguments before it use PushAny.
                translator.Push(L, p2);
                
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }

        
        /// <summary>
        /// Returns a list taken from the Lua result by GetObject and cast to the list type.
        /// </summary>
        public System.Collections.Generic.List<HKParseItemModel> __Gen_Delegate_Imp1670(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                // The cast throws InvalidCastException if GetObject hands back an object of
                // another type; a null result passes the cast as null.
                System.Collections.Generic.List<HKParseItemModel> __gen_ret = (System.Collections.Generic.List<HKParseItemModel>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKParseItemModel>));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// The two char arguments reach Lua as integers, not as one-character strings.
        /// </summary>
        public System.Collections.Generic.List<HKParseItemModel> __Gen_Delegate_Imp1671(object p0,char p1,char p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // char widens implicitly to int, so Lua receives the UTF-16 code unit as a number;
                // for example, ',' arrives as 44 and '|' as 124.
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                
                System.Collections.Generic.List<HKParseItemModel> __gen_ret = (System.Collections.Generic.List<HKParseItemModel>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKParseItemModel>));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Takes an object and returns a Dictionary&lt;string,string&gt;, using the same
        /// GetObject-and-cast read as the list methods.
        /// </summary>
        public System.Collections.Generic.Dictionary<string,string> __Gen_Delegate_Imp1672(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                System.Collections.Generic.Dictionary<string,string> __gen_ret = (System.Collections.Generic.Dictionary<string,string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string,string>));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Pushes four values in this exact order (object, two chars as integers, then the bool) to
        /// match the 4 passed to PCall.
        /// </summary>
        public System.Collections.Generic.Dictionary<string,string> __Gen_Delegate_Imp1673(object p0,char p1,char p2,bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                PCall(L, 4, 1, errFunc);
                
                
                System.Collections.Generic.Dictionary<string,string> __gen_ret = (System.Collections.Generic.Dictionary<string,string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string,string>));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Pushes a single char as an integer after the object and reads a List&lt;string&gt;
        /// result.
        /// </summary>
        public System.Collections.Generic.List<string> __Gen_Delegate_Imp1674(object p0,char p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                System.Collections.Generic.List<string> __gen_ret = (System.Collections.Generic.List<string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<string>));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// The Lua function's first return becomes the bool result and its second fills the out
        /// string, which is why PCall asks for two results.
        /// </summary>
        public bool __Gen_Delegate_Imp1675(int p0,out string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 2, errFunc);
                
                // The second return sits one slot above the first, at errFunc + 2. C# requires the
                // out parameter to be assigned before returning, so it is set here on every
                // completed call.
                p1 = LuaDLL.Lua.lua_tostring(L, errFunc + 2);
                
                // Lua truthiness applies, so only nil and false give false; a returned 0 or empty
                // string yields true.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// A void call with an object, a bool, and a Color pushed by the Color-specific routine.
        /// </summary>
        public void __Gen_Delegate_Imp1676(object p0,bool p1,UnityEngine.Color p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                translator.PushUnityEngineColor(L, p2);
                
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }

        
        /// <summary>
        /// The enum sits between two integers; the stack order follows the parameter order exactly.
        /// </summary>
        public void __Gen_Delegate_Imp1677(int p0,HKUIDefine.WindowType p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                translator.Push(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }

        
        /// <summary>
        /// Takes the same three kinds of arguments as the method above but in a different order, so
        /// the two signatures are not interchangeable.
        /// </summary>
        public void __Gen_Delegate_Imp1678(int p0,int p1,HKUIDefine.WindowType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.Push(L, p2);
                
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }

        
        /// <summary>
        /// Passes an enum in and reads a string result.
        /// </summary>
        public string __Gen_Delegate_Imp1679(HKTreaSureDefine.TreaSureType p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Passes an integer in and returns an enum, read through translator.Get rather than as a
        /// raw integer.
        /// </summary>
        public HKTreaSureDefine.TreaSureType __Gen_Delegate_Imp1680(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                HKTreaSureDefine.TreaSureType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Passes an enum in; the result is converted with xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp1681(HKUIDefine.WindowType p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// The five arguments are the most of any fixed signature here; they are pushed in
        /// parameter order and matched by the 5 passed to PCall.
        /// </summary>
        public void __Gen_Delegate_Imp1682(int p0,UnityEngine.Vector3 p1,int p2,UIAnchor.Side p3,bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                translator.Push(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                PCall(L, 5, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }

        
        /// <summary>
        /// Has the same shape as the enum-to-int method above, for a different enum type.
        /// </summary>
        public int __Gen_Delegate_Imp1683(HKTreaSureDefine.TreaSureType p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// A void call taking two integers and then an object.
        /// </summary>
        public void __Gen_Delegate_Imp1684(int p0,int p1,object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }

        
        /// <summary>
        /// Passes two integers and casts the single result to HKAStartNodeInfo.
        /// </summary>
        public HKAStartNodeInfo __Gen_Delegate_Imp1685(int p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                HKAStartNodeInfo __gen_ret = (HKAStartNodeInfo)translator.GetObject(L, errFunc + 1, typeof(HKAStartNodeInfo));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Takes an object and returns the same result type as the method above.
        /// </summary>
        public HKAStartNodeInfo __Gen_Delegate_Imp1686(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                HKAStartNodeInfo __gen_ret = (HKAStartNodeInfo)translator.GetObject(L, errFunc + 1, typeof(HKAStartNodeInfo));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Passes two integers and reads a Vector3 result through translator.Get.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp1687(int p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Asks for four Lua returns: the first is the list result, and the next three fill p1, p2
        /// and p3.
        /// </summary>
        public System.Collections.Generic.List<HKFashionEquipVo> __Gen_Delegate_Imp1688(object p0,out HKFashionEquipVo p1,out HKFashionEquipVo p2,out HKFashionEquipVo p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 4, errFunc);
                
                // The out parameters read slots errFunc + 2, + 3 and + 4 before the main result is
                // read, but each read targets a fixed slot, so the order of these reads does not
                // change any value.
                p1 = (HKFashionEquipVo)translator.GetObject(L, errFunc + 2, typeof(HKFashionEquipVo));
                
                p2 = (HKFashionEquipVo)translator.GetObject(L, errFunc + 3, typeof(HKFashionEquipVo));
                
                p3 = (HKFashionEquipVo)translator.GetObject(L, errFunc + 4, typeof(HKFashionEquipVo));
                
                // The list comes from the first return slot, errFunc + 1, and is cast like the out
                // values above.
                System.Collections.Generic.List<HKFashionEquipVo> __gen_ret = (System.Collections.Generic.List<HKFashionEquipVo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKFashionEquipVo>));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// A void call with a single enum argument.
        /// </summary>
        public void __Gen_Delegate_Imp1689(HKModuleDefine.moduleType p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }

        
        /// <summary>
        /// Takes no arguments, so PCall gets 0. The translator is still fetched because it is
        /// needed to read the Vector3 result.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp1690()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                
                PCall(L, 0, 1, errFunc);
                
                
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// A void call with an enum followed by an integer.
        /// </summary>
        public void __Gen_Delegate_Imp1691(HKBuySpConfirmUI.styleTypeDefine p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }

        
        /// <summary>
        /// A void call that passes only the enum.
        /// </summary>
        public void __Gen_Delegate_Imp1692(HKBuySpConfirmUI.styleTypeDefine p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }

        
        /// <summary>
        /// Pushes an enum, an object, a bool and an int in that order and casts the result to
        /// GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp1693(HKSpriteDefine.HKPlayerState p0,object p1,bool p2,int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 1, errFunc);
                
                
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Passes an object and a bool and casts the result to HKEffectProgress.
        /// </summary>
        public HKEffectProgress __Gen_Delegate_Imp1694(object p0,bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                
                HKEffectProgress __gen_ret = (HKEffectProgress)translator.GetObject(L, errFunc + 1, typeof(HKEffectProgress));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// The array does not become one Lua value; each element becomes its own argument after p0,
        /// the way Lua varargs work.
        /// </summary>
        public void __Gen_Delegate_Imp1695(object p0,UnityEngine.GameObject[] p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // A null array adds no arguments, the same as an empty array; non-null elements
                // are pushed in index order.
                if(p1 != null) { for(int __gen_i = 0; __gen_i < p1.Length; __gen_i++){
                translator.Push(L, p1[__gen_i]);
                }
                }
                
                // The argument count is p0 plus the element count; for example, a 3-element array
                // gives 4, and null or empty gives 1.
                PCall(L, 1 + (p1 != null? p1.Length : 0), 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }

        
        /// <summary>
        /// Passes an object and casts the single result to HKItemOperationConfirmWindow.
        /// </summary>
        public HKItemOperationConfirmWindow __Gen_Delegate_Imp1696(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                HKItemOperationConfirmWindow __gen_ret = (HKItemOperationConfirmWindow)translator.GetObject(L, errFunc + 1, typeof(HKItemOperationConfirmWindow));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Passes an object and casts the single result to HKRecoverSPUI.
        /// </summary>
        public HKRecoverSPUI __Gen_Delegate_Imp1697(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                HKRecoverSPUI __gen_ret = (HKRecoverSPUI)translator.GetObject(L, errFunc + 1, typeof(HKRecoverSPUI));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Passes an object and casts the single result to HKBuySpConfirmUI.
        /// </summary>
        public HKBuySpConfirmUI __Gen_Delegate_Imp1698(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                HKBuySpConfirmUI __gen_ret = (HKBuySpConfirmUI)translator.GetObject(L, errFunc + 1, typeof(HKBuySpConfirmUI));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        
        /// <summary>
        /// Passes an object and casts the single result to HKRechargeConfirmUI, trimming the stack
        /// back to errFunc - 1 before returning.
        /// </summary>
        public HKRechargeConfirmUI __Gen_Delegate_Imp1699(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                
                HKRechargeConfirmUI __gen_ret = (HKRechargeConfirmUI)translator.GetObject(L, errFunc + 1, typeof(HKRechargeConfirmUI));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

    }
}
