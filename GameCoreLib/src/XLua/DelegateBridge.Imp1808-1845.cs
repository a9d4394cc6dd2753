/*
 * Lets C# call Lua functions through one method per fixed parameter and return signature. Every
 * method takes the environment lock, places the error handler and the target Lua function on the
 * stack with pcall_prepare, pushes its arguments left to right, and runs PCall with fixed argument
 * and result counts. It then converts at most one result back to C# and resets the stack top to
 * just below the handler. luaEnv, errorFuncRef and luaReference are state shared by the bridge.
 * The methods differ only in how each argument is pushed and how the result is read.
 */
namespace XLua
{
    using System;
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Passes p0 as the only argument and turns the one Lua result into a string-keyed
        /// Dictionary. Suppose the stack top is t before the call. The handler then sits at t+1,
        /// which is the returned __gen_error, the function at t+2 and p0 at t+3. After the call the
        /// result occupies t+2.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, ZoneGuideItem> __Gen_Delegate_Imp1808(object p0)
        {
            // The Lua state and its stack are shared by every call into this environment. The lock
            // stops a second thread from pushing onto the same stack between pcall_prepare and
            // lua_settop.
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                // pcall_prepare leaves the error handler and the target function on top of the
                // stack and returns the handler's index. Every later index in this method is
                // measured from that value.
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // p0 is declared as object, so it goes through PushAny rather than a typed push.
                translator.PushAny(L, p0);
                // One argument and one expected result. On success Lua pads a missing return value
                // with nil, so the result slot exists even if the function returns nothing.
                PCall(L, 1, 1, __gen_error);
                // The result replaces the function's slot, one above the handler, so it is read at
                // __gen_error + 1 and converted by the translator to the declared type.
                System.Collections.Generic.Dictionary<string, ZoneGuideItem> __gen_ret = (System.Collections.Generic.Dictionary<string, ZoneGuideItem>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.Dictionary<string, ZoneGuideItem>));
                // Setting the top to __gen_error - 1 removes the handler and the result together,
                // which puts the stack back at its height before pcall_prepare. This must come
                // after the read above, because the slot no longer exists afterwards.
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The only argument is a FightMode enum value, with no object parameter, and the Lua
        /// result is converted to HKPlayerFightModel.
        /// </summary>
        public HKPlayerFightModel __Gen_Delegate_Imp1809(HKFightModeDefine.FightMode p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // The enum goes through the typed Push overload for its declared type instead of
                // PushAny.
                translator.Push(L, p0);
                PCall(L, 1, 1, __gen_error);
                HKPlayerFightModel __gen_ret = (HKPlayerFightModel)translator.GetObject(L, __gen_error + 1, typeof(HKPlayerFightModel));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two arguments and no result. With the top at t, the handler is at t+1, the function at
        /// t+2, p0 at t+3 and p1 at t+4. After a call asking for zero results the top is t+1, and
        /// settop(t) clears it.
        /// </summary>
        public void __Gen_Delegate_Imp1810(object p0, HKFightModeDefine.FightMode p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                // Zero results are requested, so nothing is read back before the stack is reset.
                PCall(L, 2, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Returns an enum, so the result is fetched as a value type instead of through a reference
        /// cast.
        /// </summary>
        public HKFightModeDefine.FightMode __Gen_Delegate_Imp1811(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, __gen_error);
                HKFightModeDefine.FightMode __gen_ret;
                // The out overload of Get is used here in place of GetObject plus a cast. The slot
                // is still __gen_error + 1, which is where the single result lands.
                translator.Get(L, __gen_error + 1, out __gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes an object followed by an int, and converts the result to
        /// HKCommonMaterialInstanceServerModel.
        /// </summary>
        public HKCommonMaterialInstanceServerModel __Gen_Delegate_Imp1812(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The int is pushed straight onto the Lua stack as an integer through
                // xlua_pushinteger, without the translator.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                // Two arguments now sit above the function, so the argument count is 2.
                // Miscounting would shift which values Lua sees as parameters.
                PCall(L, 2, 1, __gen_error);
                HKCommonMaterialInstanceServerModel __gen_ret = (HKCommonMaterialInstanceServerModel)translator.GetObject(L, __gen_error + 1, typeof(HKCommonMaterialInstanceServerModel));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single object argument, converted result of type table_material_instance.
        /// </summary>
        public table_material_instance __Gen_Delegate_Imp1813(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, __gen_error);
                table_material_instance __gen_ret = (table_material_instance)translator.GetObject(L, __gen_error + 1, typeof(table_material_instance));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single object argument, converted result of type table_activity. The shape matches the
        /// method above.
        /// </summary>
        public table_activity __Gen_Delegate_Imp1814(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, __gen_error);
                table_activity __gen_ret = (table_activity)translator.GetObject(L, __gen_error + 1, typeof(table_activity));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes an object and then a moduleType enum, and reads back HKUIDailyGiftBase from the
        /// slot above the handler.
        /// </summary>
        public HKUIDailyGiftBase __Gen_Delegate_Imp1815(object p0, HKModuleDefine.moduleType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The enum is the second Lua parameter because it is pushed after p0.
                translator.Push(L, p1);
                PCall(L, 2, 1, __gen_error);
                HKUIDailyGiftBase __gen_ret = (HKUIDailyGiftBase)translator.GetObject(L, __gen_error + 1, typeof(HKUIDailyGiftBase));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five arguments and no result. Push order fixes the Lua parameter positions: with the top
        /// at t, p0 is at t+3, p1 at t+4, p2 at t+5, p3 at t+6 and p4 at t+7.
        /// </summary>
        public void __Gen_Delegate_Imp1816(object p0, int p1, object p2, object p3, int p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
                // The argument count of 5 must match the five pushes above. Otherwise PCall would
                // take the wrong slot as the function.
                PCall(L, 5, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// An object, an int and a ReceiveType enum, with no return value. Each argument uses the
        /// push routine matching its declared type.
        /// </summary>
        public void __Gen_Delegate_Imp1817(object p0, int p1, HKDailyGiftDefine.ReceiveType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.Push(L, p2);
                PCall(L, 3, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Same object-plus-int shape as the material instance lookup, with the result converted to
        /// HKTeamRechargeServerModel.
        /// </summary>
        public HKTeamRechargeServerModel __Gen_Delegate_Imp1818(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, __gen_error);
                HKTeamRechargeServerModel __gen_ret = (HKTeamRechargeServerModel)translator.GetObject(L, __gen_error + 1, typeof(HKTeamRechargeServerModel));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The only argument is a moduleType enum, and a single boolean result is read back.
        /// </summary>
        public bool __Gen_Delegate_Imp1819(HKModuleDefine.moduleType p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                PCall(L, 1, 1, __gen_error);
                // lua_toboolean follows Lua truthiness: only nil and false give false. A Lua
                // function that returns 0 or an empty string yields true here, and one that
                // returns nothing yields false through the nil padding.
                bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, __gen_error + 1);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and moduleType in, HKUIDailyRechargeBase out. The layout is identical to the
        /// daily gift method.
        /// </summary>
        public HKUIDailyRechargeBase __Gen_Delegate_Imp1820(object p0, HKModuleDefine.moduleType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 1, __gen_error);
                HKUIDailyRechargeBase __gen_ret = (HKUIDailyRechargeBase)translator.GetObject(L, __gen_error + 1, typeof(HKUIDailyRechargeBase));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and a TowerType enum, with no result requested.
        /// </summary>
        public void __Gen_Delegate_Imp1821(object p0, HKDarkTowerDefine.TowerType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Single object argument, with the one result converted to a List of HKGuankaInfo by the
        /// translator.
        /// </summary>
        public System.Collections.Generic.List<HKGuankaInfo> __Gen_Delegate_Imp1822(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, __gen_error);
                System.Collections.Generic.List<HKGuankaInfo> __gen_ret = (System.Collections.Generic.List<HKGuankaInfo>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<HKGuankaInfo>));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Like the list method above, but a DarkTowerPattern enum follows p0 as a second Lua
        /// parameter.
        /// </summary>
        public System.Collections.Generic.List<HKGuankaInfo> __Gen_Delegate_Imp1823(object p0, HKDarkTowerDefine.DarkTowerPattern p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 1, __gen_error);
                System.Collections.Generic.List<HKGuankaInfo> __gen_ret = (System.Collections.Generic.List<HKGuankaInfo>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<HKGuankaInfo>));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus int, converted to HKDarkTowerRankInfo.
        /// </summary>
        public HKDarkTowerRankInfo __Gen_Delegate_Imp1824(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, __gen_error);
                HKDarkTowerRankInfo __gen_ret = (HKDarkTowerRankInfo)translator.GetObject(L, __gen_error + 1, typeof(HKDarkTowerRankInfo));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus int, converted to HKDarkTowerFloorInfo. Only the target type differs from
        /// the method above.
        /// </summary>
        public HKDarkTowerFloorInfo __Gen_Delegate_Imp1825(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, __gen_error);
                HKDarkTowerFloorInfo __gen_ret = (HKDarkTowerFloorInfo)translator.GetObject(L, __gen_error + 1, typeof(HKDarkTowerFloorInfo));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three arguments in order object, int and DarkTowerPattern. With the top at t they occupy
        /// t+3 to t+5, and the single result lands at t+2.
        /// </summary>
        public HKGuankaInfo __Gen_Delegate_Imp1826(object p0, int p1, HKDarkTowerDefine.DarkTowerPattern p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.Push(L, p2);
                // The count of 3 covers the three values pushed after pcall_prepare.
                PCall(L, 3, 1, __gen_error);
                HKGuankaInfo __gen_ret = (HKGuankaInfo)translator.GetObject(L, __gen_error + 1, typeof(HKGuankaInfo));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus int, returning one HKGuankaInfo.
        /// </summary>
        public HKGuankaInfo __Gen_Delegate_Imp1827(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, __gen_error);
                HKGuankaInfo __gen_ret = (HKGuankaInfo)translator.GetObject(L, __gen_error + 1, typeof(HKGuankaInfo));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and a DarkTowerPattern enum, with an int result.
        /// </summary>
        public int __Gen_Delegate_Imp1828(object p0, HKDarkTowerDefine.DarkTowerPattern p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 1, __gen_error);
                // The int result is read directly from slot __gen_error + 1 with xlua_tointeger,
                // without the translator or a cast.
                int __gen_ret = XLua.LuaDLL.Lua.xlua_tointeger(L, __gen_error + 1);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same arguments as the int-returning method above, but PCall asks for no result.
        /// </summary>
        public void __Gen_Delegate_Imp1829(object p0, HKDarkTowerDefine.DarkTowerPattern p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Same arguments again, with the single result interpreted by Lua truthiness as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp1830(object p0, HKDarkTowerDefine.DarkTowerPattern p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 1, __gen_error);
                bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, __gen_error + 1);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and a TowerType enum, returning an int array.
        /// </summary>
        public int[] __Gen_Delegate_Imp1831(object p0, HKDarkTowerDefine.TowerType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 1, __gen_error);
                // The array is built by the translator from whatever Lua value sits in the result
                // slot, asked for as typeof(int[]).
                int[] __gen_ret = (int[])translator.GetObject(L, __gen_error + 1, typeof(int[]));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects followed by a DarkTowerPattern enum, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1832(object p0, object p1, HKDarkTowerDefine.DarkTowerPattern p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                PCall(L, 3, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Four arguments, one of them a C# bool, and no result.
        /// </summary>
        public void __Gen_Delegate_Imp1833(object p0, bool p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The bool is pushed as a Lua boolean with lua_pushboolean, so the Lua side
                // receives true or false rather than a number.
                XLua.LuaDLL.Lua.lua_pushboolean(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                PCall(L, 4, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// An object and a TeamTowerType_Group enum, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1834(object p0, HKDarkTowerDefine.TeamTowerType_Group p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Single object argument, converted result of type table_lianyu_tower_team_type.
        /// </summary>
        public table_lianyu_tower_team_type __Gen_Delegate_Imp1835(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, __gen_error);
                table_lianyu_tower_team_type __gen_ret = (table_lianyu_tower_team_type)translator.GetObject(L, __gen_error + 1, typeof(table_lianyu_tower_team_type));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and two ints, returning a List of RewardItem. The ints are pushed in
        /// declaration order, so p1 is the second Lua parameter and p2 the third.
        /// </summary>
        public System.Collections.Generic.List<RewardItem> __Gen_Delegate_Imp1836(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                // Three arguments and one result.
                PCall(L, 3, 1, __gen_error);
                System.Collections.Generic.List<RewardItem> __gen_ret = (System.Collections.Generic.List<RewardItem>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<RewardItem>));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and a TeamTowerType_Group enum, returning an int array through the translator.
        /// </summary>
        public int[] __Gen_Delegate_Imp1837(object p0, HKDarkTowerDefine.TeamTowerType_Group p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 1, __gen_error);
                int[] __gen_ret = (int[])translator.GetObject(L, __gen_error + 1, typeof(int[]));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments, both passed through PushAny, returning a List of HKUIDescTipModel.
        /// </summary>
        public System.Collections.Generic.List<HKUIDescTipModel> __Gen_Delegate_Imp1838(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, __gen_error);
                System.Collections.Generic.List<HKUIDescTipModel> __gen_ret = (System.Collections.Generic.List<HKUIDescTipModel>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<HKUIDescTipModel>));
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object, a DescTipType enum and another object, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1839(object p0, HKDescTipDefine.DescTipType p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                PCall(L, 3, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// An object, a 祭坛类型 enum value and an int, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1840(object p0, HKCustomDefine.祭坛类型 p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                PCall(L, 3, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// An object and a long, returning a string.
        /// </summary>
        public string __Gen_Delegate_Imp1841(object p0, long p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The long is pushed with lua_pushint64 rather than xlua_pushinteger, which takes
                // an int.
                XLua.LuaDLL.Lua.lua_pushint64(L, p1);
                PCall(L, 2, 1, __gen_error);
                // The string is read from the result slot with lua_tostring before settop drops
                // that slot.
                string __gen_ret = XLua.LuaDLL.Lua.lua_tostring(L, __gen_error + 1);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The arguments are an object, a 祭坛类型 enum and a bool pushed as a Lua boolean. The result
        /// is read back under Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp1842(object p0, HKCustomDefine.祭坛类型 p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
                PCall(L, 3, 1, __gen_error);
                bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, __gen_error + 1);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object, a 宝箱类型 enum and another object, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1843(object p0, HKCustomDefine.宝箱类型 p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                PCall(L, 3, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Six arguments and no result. Ints use xlua_pushinteger and longs use lua_pushint64, each
        /// matched to its parameter's declared type. With the top at t, the arguments fill t+3 to
        /// t+8.
        /// </summary>
        public void __Gen_Delegate_Imp1844(object p0, int p1, int p2, long p3, int p4, long p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.lua_pushint64(L, p3);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
                XLua.LuaDLL.Lua.lua_pushint64(L, p5);
                // The count of 6 matches the six values pushed above the function.
                PCall(L, 6, 0, __gen_error);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// An object, an int and a 祭坛类型 enum, with a boolean result.
        /// </summary>
        public bool __Gen_Delegate_Imp1845(object p0, int p1, HKCustomDefine.祭坛类型 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.Push(L, p2);
                PCall(L, 3, 1, __gen_error);
                // As elsewhere, a nil or false result gives false and any other Lua value gives
                // true.
                bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, __gen_error + 1);
                XLua.LuaDLL.Lua.lua_settop(L, __gen_error - 1);
                return __gen_ret;
            }
        }
        
    }
}
