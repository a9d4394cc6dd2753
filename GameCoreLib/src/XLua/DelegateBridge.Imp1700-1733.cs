/*
 * Each method here lets C# code call one Lua function. It pushes the typed C# arguments onto the
 * shared Lua state and runs the function held in luaReference as a protected call, with the
 * handler held in errorFuncRef. It then converts any results back to C# values. Every method
 * follows the same order: take the environment lock, prepare the call, push arguments left to
 * right, call PCall with the exact number of pushed values and wanted results, read results from
 * the slots just above the handler, then cut the stack back below the handler. Methods with ref
 * parameters send the current value to Lua and take the updated value back as an extra Lua result.
 */
namespace XLua
{
    using System;
    using LuaAPI = XLua.LuaDLL.Lua;
	
	public partial class DelegateBridge : DelegateBridgeBase
	{
        /// <summary>
        /// Calls the Lua function with ten arguments and asks for no results. The Lua side receives
        /// them as parameters 1 to 10 in push order, so swapping two push lines silently swaps what
        /// the Lua parameters hold.
        /// </summary>
        public void __Gen_Delegate_Imp1700(object p0, object p1, object p2, object p3, object p4, object p5, NGUIText.Alignment p6, bool p7, bool p8, bool p9)
		{
            ObjectTranslator translator = luaEnv.translator;
            // A Lua state must not be used by two threads at once. All stack work for one call
            // therefore happens under the environment's lock, and a second thread calling any
            // bridge method on the same environment waits here until this call has cleaned up.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                // Per the reads below, the function ends up at errFunc + 1, and after the call its
                // results start at that same slot. If errFunc comes back as 5, the function sits
                // at 6 and the ten arguments fill 7 through 16.
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // Parameters typed as object go through PushAny. The value-typed ones below use
                // the push call that matches their declared type.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                // The enum uses the typed Push overload, not a raw integer push.
                translator.Push(L, p6);
                LuaDLL.Lua.lua_pushboolean(L, p7);
                LuaDLL.Lua.lua_pushboolean(L, p8);
                LuaDLL.Lua.lua_pushboolean(L, p9);
                
                // The argument count must equal the number of values pushed above, here 10. With a
                // different count, Lua would take the wrong stack slot as the function to call.
                // Asking for 0 results makes Lua discard whatever the function returns.
                PCall(L, 10, 0, errFunc);
                // Setting the top to errFunc - 1 removes the handler and anything the call left
                // behind, so the stack returns to its height before pcall_prepare. Without this,
                // every call would leave at least one extra slot on the stack.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
        
        /// <summary>
        /// Five objects and an int, no results. The count of 6 passed to PCall matches these six
        /// pushes.
        /// </summary>
        public void __Gen_Delegate_Imp1701(object p0, object p1, object p2, object p3, object p4, int p5)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                // The int is pushed as a Lua integer, so the Lua side sees a whole number rather
                // than a float.
                LuaAPI.xlua_pushinteger(L, p5);
                
                PCall(L, 6, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
        
        /// <summary>
        /// Four objects, an int and a bool. This also totals six arguments, but the last two types
        /// differ from the previous method, so the two cannot share a body.
        /// </summary>
        public void __Gen_Delegate_Imp1702(object p0, object p1, object p2, object p3, int p4, bool p5)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                LuaDLL.Lua.lua_pushboolean(L, p5);
                
                PCall(L, 6, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
        
        /// <summary>
        /// Nine arguments with the enum in eighth place. This is the same shape as the ten-argument
        /// method minus two booleans, so the count given to PCall drops to 9.
        /// </summary>
        public void __Gen_Delegate_Imp1703(object p0, object p1, object p2, object p3, object p4, object p5, object p6, NGUIText.Alignment p7, bool p8)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                translator.PushAny(L, p6);
                translator.Push(L, p7);
                LuaDLL.Lua.lua_pushboolean(L, p8);
                
                PCall(L, 9, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
        
        /// <summary>
        /// Four objects and a bool, no results.
        /// </summary>
        public void __Gen_Delegate_Imp1704(object p0, object p1, object p2, object p3, bool p4)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                PCall(L, 5, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
        
        /// <summary>
        /// The bool, int and bool at the end are pushed in declaration order. Reordering them would
        /// hand the Lua function an integer where it expects a boolean.
        /// </summary>
        public void __Gen_Delegate_Imp1705(object p0, object p1, object p2, object p3, bool p4, int p5, bool p6)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                LuaAPI.xlua_pushinteger(L, p5);
                LuaDLL.Lua.lua_pushboolean(L, p6);
                
                PCall(L, 7, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
        
        /// <summary>
        /// Two objects plus an enum value from HKBuySpConfirmUI.styleTypeDefine, pushed through the
        /// typed overload.
        /// </summary>
        public void __Gen_Delegate_Imp1706(object p0, object p1, HKBuySpConfirmUI.styleTypeDefine p2)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
        
        /// <summary>
        /// Two objects, two floats and a bool, no results.
        /// </summary>
        public void __Gen_Delegate_Imp1707(object p0, object p1, float p2, float p3, bool p4)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // lua_pushnumber takes a double, so each float is widened on the way in. For
                // example, 0.1f reaches Lua as 0.100000001490116…, not as 0.1.
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                PCall(L, 5, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
        
        /// <summary>
        /// Objects and ints alternate here. The push order follows the parameter list exactly:
        /// object, int, object, int.
        /// </summary>
        public void __Gen_Delegate_Imp1708(object p0, int p1, object p2, int p3)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
        
        /// <summary>
        /// One object, two longs and a bool, no results.
        /// </summary>
        public void __Gen_Delegate_Imp1709(object p0, long p1, long p2, bool p3)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                // lua_pushint64 carries the full 64-bit value. A value such as 5000000000 exceeds
                // the int range but still arrives unchanged.
                LuaDLL.Lua.lua_pushint64(L, p1);
                LuaDLL.Lua.lua_pushint64(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                PCall(L, 4, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
        
        /// <summary>
        /// Two objects, a float and a Vector3.
        /// </summary>
        public void __Gen_Delegate_Imp1710(object p0, object p1, float p2, UnityEngine.Vector3 p3)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                // The Vector3 has its own dedicated push call instead of going through PushAny.
                translator.PushUnityEngineVector3(L, p3);
                
                PCall(L, 4, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
        
        /// <summary>
        /// The first method here that returns a value. It asks PCall for exactly one result and
        /// converts the object found there into a UISpriteData.
        /// </summary>
        public UISpriteData __Gen_Delegate_Imp1711(object p0, object p1)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                // With 1 result requested, Lua pads with nil if the function returns nothing and
                // drops any extra return values. Slot errFunc + 1 therefore always exists after
                // the call.
                PCall(L, 2, 1, errFunc);
                // The result must be read before the settop below, because settop discards that
                // slot. The explicit cast fails at run time if GetObject yields an object of an
                // unrelated type.
                UISpriteData __gen_ret = (UISpriteData)translator.GetObject(L, errFunc + 1, typeof(UISpriteData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, one result out, converted to a list of HKUIDynamicAtlas.SpriteEntry. The
        /// exact generic type is passed to GetObject so the conversion targets that list type.
        /// </summary>
        public System.Collections.Generic.List<HKUIDynamicAtlas.SpriteEntry> __Gen_Delegate_Imp1712(object p0)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                System.Collections.Generic.List<HKUIDynamicAtlas.SpriteEntry> __gen_ret = (System.Collections.Generic.List<HKUIDynamicAtlas.SpriteEntry>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKUIDynamicAtlas.SpriteEntry>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects in, a HKUIDynamicAtlas.SpriteEntry out.
        /// </summary>
        public HKUIDynamicAtlas.SpriteEntry __Gen_Delegate_Imp1713(object p0, object p1)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                HKUIDynamicAtlas.SpriteEntry __gen_ret = (HKUIDynamicAtlas.SpriteEntry)translator.GetObject(L, errFunc + 1, typeof(HKUIDynamicAtlas.SpriteEntry));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same return type as the previous method, but with two extra int arguments. PCall is told
        /// 4 arguments and 1 result.
        /// </summary>
        public HKUIDynamicAtlas.SpriteEntry __Gen_Delegate_Imp1714(object p0, object p1, int p2, int p3)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 1, errFunc);
                HKUIDynamicAtlas.SpriteEntry __gen_ret = (HKUIDynamicAtlas.SpriteEntry)translator.GetObject(L, errFunc + 1, typeof(HKUIDynamicAtlas.SpriteEntry));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects and four ints in, an array of UnityEngine.Rect out. All four ints are pushed
        /// as Lua integers in parameter order.
        /// </summary>
        public UnityEngine.Rect[] __Gen_Delegate_Imp1715(object p0, object p1, int p2, int p3, int p4, int p5)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                LuaAPI.xlua_pushinteger(L, p5);
                
                PCall(L, 6, 1, errFunc);
                UnityEngine.Rect[] __gen_ret = (UnityEngine.Rect[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Rect[]));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a UnityEngine.Rect value. It is filled through the translator's out-parameter
        /// Get overload instead of GetObject plus a cast.
        /// </summary>
        public UnityEngine.Rect __Gen_Delegate_Imp1716(object p0, int p1, int p2, HKUIDynamicAtlas.UITexturePacker.FreeRectChoiceHeuristic p3)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.Push(L, p3);
                
                PCall(L, 4, 1, errFunc);
                // __gen_ret is assigned by Get before it is returned, so no default value is
                // needed.
                UnityEngine.Rect __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three objects and a FreeRectChoiceHeuristic value, no results.
        /// </summary>
        public void __Gen_Delegate_Imp1717(object p0, object p1, object p2, HKUIDynamicAtlas.UITexturePacker.FreeRectChoiceHeuristic p3)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.Push(L, p3);
                
                PCall(L, 4, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
        
        /// <summary>
        /// The two ref ints are sent to Lua as ordinary arguments, and their new values come back
        /// as extra results. The Lua function must return the Rect first, then the new p4, then the
        /// new p5.
        /// </summary>
        public UnityEngine.Rect __Gen_Delegate_Imp1718(object p0, int p1, int p2, HKUIDynamicAtlas.UITexturePacker.FreeRectChoiceHeuristic p3, ref int p4, ref int p5)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.Push(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                LuaAPI.xlua_pushinteger(L, p5);
                
                // Three results are requested: slot errFunc + 1 holds the Rect, errFunc + 2 the
                // new p4 and errFunc + 3 the new p5. If errFunc is 5, these are slots 6, 7 and 8.
                PCall(L, 6, 3, errFunc);
                // The ref values are copied back before settop, while their slots still exist. If
                // the Lua function returned fewer than three values, the missing slots hold nil.
                p4 = LuaAPI.xlua_tointeger(L, errFunc + 2);
                p5 = LuaAPI.xlua_tointeger(L, errFunc + 3);
                UnityEngine.Rect __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The same ref pattern without the heuristic argument: five arguments, three results, with
        /// p3 and p4 updated from the second and third results.
        /// </summary>
        public UnityEngine.Rect __Gen_Delegate_Imp1719(object p0, int p1, int p2, ref int p3, ref int p4)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                
                PCall(L, 5, 3, errFunc);
                p3 = LuaAPI.xlua_tointeger(L, errFunc + 2);
                p4 = LuaAPI.xlua_tointeger(L, errFunc + 3);
                UnityEngine.Rect __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns an int read with xlua_tointeger from the single result slot. The four int
        /// arguments follow the leading object in order.
        /// </summary>
        public int __Gen_Delegate_Imp1720(object p0, int p1, int p2, int p3, int p4)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                
                PCall(L, 5, 1, errFunc);
                // The integer is read before settop, as in the other methods with results.
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Only one ref int here, so two results are requested: the Rect at errFunc + 1 and the new
        /// p3 at errFunc + 2.
        /// </summary>
        public UnityEngine.Rect __Gen_Delegate_Imp1721(object p0, int p1, int p2, ref int p3)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 2, errFunc);
                p3 = LuaAPI.xlua_tointeger(L, errFunc + 2);
                UnityEngine.Rect __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The ref Rect p2 goes in as the third argument. Its new value is expected as the second
        /// Lua result, after the boolean return value.
        /// </summary>
        public bool __Gen_Delegate_Imp1722(object p0, UnityEngine.Rect p1, ref UnityEngine.Rect p2)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.Push(L, p2);
                
                PCall(L, 3, 2, errFunc);
                // p2 is overwritten from the second result before the boolean is read. Each read
                // addresses a fixed slot, so the order of these two reads does not affect the
                // values.
                translator.Get(L, errFunc + 2, out p2);
                // lua_toboolean follows Lua truth rules. Only nil and false give false, so a Lua
                // function returning 0 yields true here, and one returning nothing yields false
                // through the nil padding.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same arguments as the previous method, but p2 is passed by value. So only one result,
        /// the boolean, is requested.
        /// </summary>
        public bool __Gen_Delegate_Imp1723(object p0, UnityEngine.Rect p1, UnityEngine.Rect p2)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.Push(L, p2);
                
                PCall(L, 3, 1, errFunc);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns an HKUIItem. The object is followed by an int and two enum values of different
        /// types, each pushed through the typed overload.
        /// </summary>
        public HKUIItem __Gen_Delegate_Imp1724(object p0, int p1, CommonTools.HKUIItemType p2, HKUIDefine.WindowType p3)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.Push(L, p2);
                translator.Push(L, p3);
                
                PCall(L, 4, 1, errFunc);
                HKUIItem __gen_ret = (HKUIItem)translator.GetObject(L, errFunc + 1, typeof(HKUIItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same as the previous method except that the second argument is an object instead of an
        /// int.
        /// </summary>
        public HKUIItem __Gen_Delegate_Imp1725(object p0, object p1, CommonTools.HKUIItemType p2, HKUIDefine.WindowType p3)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                translator.Push(L, p3);
                
                PCall(L, 4, 1, errFunc);
                HKUIItem __gen_ret = (HKUIItem)translator.GetObject(L, errFunc + 1, typeof(HKUIItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and int in, HKUIItem out.
        /// </summary>
        public HKUIItem __Gen_Delegate_Imp1726(object p0, int p1)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                HKUIItem __gen_ret = (HKUIItem)translator.GetObject(L, errFunc + 1, typeof(HKUIItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object, int and bool in, HKUIItem out. PCall is told 3 arguments and 1 result to match.
        /// </summary>
        public HKUIItem __Gen_Delegate_Imp1727(object p0, int p1, bool p2)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                PCall(L, 3, 1, errFunc);
                HKUIItem __gen_ret = (HKUIItem)translator.GetObject(L, errFunc + 1, typeof(HKUIItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects in, HKUIItem out.
        /// </summary>
        public HKUIItem __Gen_Delegate_Imp1728(object p0, object p1)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                HKUIItem __gen_ret = (HKUIItem)translator.GetObject(L, errFunc + 1, typeof(HKUIItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A single object in, HKUIItem out. This is the smallest form of the pattern: one push,
        /// one result.
        /// </summary>
        public HKUIItem __Gen_Delegate_Imp1729(object p0)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                HKUIItem __gen_ret = (HKUIItem)translator.GetObject(L, errFunc + 1, typeof(HKUIItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and bool in, HKUIItem out.
        /// </summary>
        public HKUIItem __Gen_Delegate_Imp1730(object p0, bool p1)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                PCall(L, 2, 1, errFunc);
                HKUIItem __gen_ret = (HKUIItem)translator.GetObject(L, errFunc + 1, typeof(HKUIItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A single object in, converted to HKUIMercensListItemModel on return.
        /// </summary>
        public HKUIMercensListItemModel __Gen_Delegate_Imp1731(object p0)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                HKUIMercensListItemModel __gen_ret = (HKUIMercensListItemModel)translator.GetObject(L, errFunc + 1, typeof(HKUIMercensListItemModel));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A single object in, converted to UILabel on return.
        /// </summary>
        public UILabel __Gen_Delegate_Imp1732(object p0)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                UILabel __gen_ret = (UILabel)translator.GetObject(L, errFunc + 1, typeof(UILabel));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and bool in, HKNewModel out. Like every method here, it trims the stack back to
        /// errFunc - 1 before returning the converted value.
        /// </summary>
        public HKNewModel __Gen_Delegate_Imp1733(object p0, bool p1)
		{
            ObjectTranslator translator = luaEnv.translator;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                PCall(L, 2, 1, errFunc);
                HKNewModel __gen_ret = (HKNewModel)translator.GetObject(L, errFunc + 1, typeof(HKNewModel));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
	}
}
