/*
 * Lets C# code call a Lua function through methods with fixed signatures, each converting C#
 * arguments to Lua values and the Lua result back to a C# type. Every method follows the same
 * sequence under the environment lock. pcall_prepare places the error handler and the target
 * function on the shared stack. The arguments are pushed, and PCall runs the function. The results
 * are read from the slots just above the error handler. Then lua_settop cuts the stack back to its
 * height before the call. The only things that change between methods are how each parameter is
 * pushed, how many results are requested and how each result is read.
 */
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with one argument and converts its single result to
        /// table_item_model. The comments in this method describe the stack steps that every later
        /// method repeats.
        /// </summary>
        public table_item_model __Gen_Delegate_Imp1330(object p0)
        {
            // All these methods share one Lua state and its stack, so the lock keeps two threads
            // from interleaving pushes and reads. The lock must be held from pcall_prepare through
            // lua_settop.
            lock (luaEnv.luaEnvLock)
            {
                // rawL is the native state pointer that every LuaAPI and translator call below
                // operates on.
                var L = luaEnv.rawL;
                // errFunc is the stack index where the error handler was placed, and the function
                // sits one slot above it. For example, with 5 values already on the stack, errFunc
                // is 6 and the function is at 7. Arguments then start at 8, and after the call the
                // first result lands at 7.
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // PushAny chooses a Lua representation from the runtime type of p0, since the
                // parameter is typed only as object.
                translator.PushAny(L, p0);
                // The 1 is the number of arguments pushed and must match the pushes above. The
                // second 1 asks Lua to leave exactly one result, padding with nil if the function
                // returns none.
                PCall(L, 1, 1, errFunc);
                // The result is read at errFunc + 1, where the function itself was before the
                // call, and converted to the requested type. It must be read before lua_settop,
                // which discards it.
                table_item_model __gen_ret = (table_item_model)translator.GetObject(L, errFunc + 1, typeof(table_item_model));
                // Resetting to errFunc - 1 drops the result, the function and the error handler
                // together, leaving the stack as it was before pcall_prepare. In the example
                // above, the top returns to 5.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Calls the Lua function with an object and a 数值成长系统 value and converts the single result
        /// to SZCZ_Vo.
        /// </summary>
        public SZCZ_Vo __Gen_Delegate_Imp1331(object p0, HKCustomDefine.数值成长系统 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // p1 has a concrete static type, so it goes through the typed Push overload
                // instead of PushAny.
                translator.Push(L, p1);
                PCall(L, 2, 1, errFunc);
                SZCZ_Vo __gen_ret = (SZCZ_Vo)translator.GetObject(L, errFunc + 1, typeof(SZCZ_Vo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Same two arguments as the previous method, but the result is read as a Lua truth value.
        /// </summary>
        public bool __Gen_Delegate_Imp1332(object p0, HKCustomDefine.数值成长系统 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 1, errFunc);
                // By Lua rules only nil and false read as false. Any other result, including 0 or
                // an empty string, yields true, and a missing result is padded as nil, so it reads
                // as false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Requests two results from Lua. The first becomes the returned dictionary and the second
        /// fills the out parameter p2.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<double, double>> __Gen_Delegate_Imp1333(object p0, HKCustomDefine.数值成长系统 p1, out double p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                // Asking for 2 results guarantees slots errFunc + 1 and errFunc + 2 both exist;
                // Lua fills any the function did not return with nil.
                PCall(L, 2, 2, errFunc);
                // The second result sits at errFunc + 2. Under Lua's number conversion, nil or a
                // non-numeric value reads as 0, so p2 is 0.0 when Lua returns only one value.
                p2 = (double)LuaAPI.lua_tonumber(L, errFunc + 2);
                // Conversion of the first result happens after p2 is set but before the stack is
                // trimmed, so the two reads can come in either order as long as both precede
                // lua_settop.
                System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<double, double>> __gen_ret = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<double, double>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<double, double>>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Same as the previous method except that the second result is read as an integer into out
        /// p2.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<double, double>> __Gen_Delegate_Imp1334(object p0, HKCustomDefine.数值成长系统 p1, out int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 2, errFunc);
                // xlua_tointeger reads the second slot as an integer, and the value is then cast
                // to int for the out parameter.
                p2 = (int)LuaAPI.xlua_tointeger(L, errFunc + 2);
                System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<double, double>> __gen_ret = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<double, double>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<double, double>>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Same arguments as the previous two methods, but only one result is requested, so there
        /// is no out value.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<double, double>> __Gen_Delegate_Imp1335(object p0, HKCustomDefine.数值成长系统 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                // With one result requested, any second value the Lua function returns is dropped
                // by Lua itself.
                PCall(L, 2, 1, errFunc);
                System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<double, double>> __gen_ret = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<double, double>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<double, double>>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Calls the Lua function with three arguments and discards any return value.
        /// </summary>
        public void __Gen_Delegate_Imp1336(object p0, HKCustomDefine.数值成长系统 p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                // The int is pushed directly as a Lua integer, without going through the
                // translator.
                LuaAPI.xlua_pushinteger(L, p2);
                // Zero results are requested, so Lua discards whatever the function returns and
                // nothing lands above errFunc.
                PCall(L, 3, 0, errFunc);
                // Even with no results, the error handler and its slot remain on the stack, and
                // this line removes them.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// One object argument and one result converted to HKItemDataL.
        /// </summary>
        public HKItemDataL __Gen_Delegate_Imp1337(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKItemDataL __gen_ret = (HKItemDataL)translator.GetObject(L, errFunc + 1, typeof(HKItemDataL));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// An object plus an int, with the result converted to QueRomitTrap.
        /// </summary>
        public QueRomitTrap __Gen_Delegate_Imp1338(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // p1 is pushed as a Lua integer, so the Lua side sees a whole number, not a float.
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                QueRomitTrap __gen_ret = (QueRomitTrap)translator.GetObject(L, errFunc + 1, typeof(QueRomitTrap));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Four arguments and no result. The last argument is a float pushed as a Lua number.
        /// </summary>
        public void __Gen_Delegate_Imp1339(object p0, object p1, object p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                // lua_pushnumber takes a double, so the float is widened. For example, 0.1f
                // arrives in Lua as 0.100000001490116.
                LuaAPI.lua_pushnumber(L, p3);
                // The count 4 matches the three object pushes plus the number push.
                PCall(L, 4, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Takes only a QRLogicTriggerType value and converts the result to QueRomitTriggerBase.
        /// There is no object argument here.
        /// </summary>
        public QueRomitTriggerBase __Gen_Delegate_Imp1340(QueRomitDefine.QRLogicTriggerType p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // The single argument uses the typed Push overload, since its static type is
                // known.
                translator.Push(L, p0);
                PCall(L, 1, 1, errFunc);
                QueRomitTriggerBase __gen_ret = (QueRomitTriggerBase)translator.GetObject(L, errFunc + 1, typeof(QueRomitTriggerBase));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// An object plus a QRColorType value, with no result read.
        /// </summary>
        public void __Gen_Delegate_Imp1341(object p0, QueRomitDefine.QRColorType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                // The two arguments and zero results mirror the two pushes above.
                PCall(L, 2, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// One object argument, with the result converted to HKTurnedData.
        /// </summary>
        public HKTurnedData __Gen_Delegate_Imp1342(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKTurnedData __gen_ret = (HKTurnedData)translator.GetObject(L, errFunc + 1, typeof(HKTurnedData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// One object argument, with the result converted to HKUITurnedWindow.
        /// </summary>
        public HKUITurnedWindow __Gen_Delegate_Imp1343(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKUITurnedWindow __gen_ret = (HKUITurnedWindow)translator.GetObject(L, errFunc + 1, typeof(HKUITurnedWindow));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// An object plus an HKPlayerState value, with the result converted to HKTurnelement.
        /// </summary>
        public HKTurnedDefine.HKTurnelement __Gen_Delegate_Imp1344(object p0, HKSpriteDefine.HKPlayerState p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // p1 goes through the typed Push overload, while p0 used PushAny.
                translator.Push(L, p1);
                PCall(L, 2, 1, errFunc);
                HKTurnedDefine.HKTurnelement __gen_ret = (HKTurnedDefine.HKTurnelement)translator.GetObject(L, errFunc + 1, typeof(HKTurnedDefine.HKTurnelement));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// An object and an int, with the result converted to VIPModelInfo.
        /// </summary>
        public VIPModelInfo __Gen_Delegate_Imp1345(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                VIPModelInfo __gen_ret = (VIPModelInfo)translator.GetObject(L, errFunc + 1, typeof(VIPModelInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// An object and an int, with the result converted to HKRechargeAddUpVo.
        /// </summary>
        public HKRechargeAddUpVo __Gen_Delegate_Imp1346(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                HKRechargeAddUpVo __gen_ret = (HKRechargeAddUpVo)translator.GetObject(L, errFunc + 1, typeof(HKRechargeAddUpVo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Returns the same type as the previous method but passes only the object argument, so the
        /// Lua function receives one argument.
        /// </summary>
        public HKRechargeAddUpVo __Gen_Delegate_Imp1347(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKRechargeAddUpVo __gen_ret = (HKRechargeAddUpVo)translator.GetObject(L, errFunc + 1, typeof(HKRechargeAddUpVo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// An object and an int, with the result converted to HKHongBaoCarVo.
        /// </summary>
        public HKHongBaoCarVo __Gen_Delegate_Imp1348(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                HKHongBaoCarVo __gen_ret = (HKHongBaoCarVo)translator.GetObject(L, errFunc + 1, typeof(HKHongBaoCarVo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// One object argument, with the result converted to HKWorldBossData.
        /// </summary>
        public HKWorldBossDefine.HKWorldBossData __Gen_Delegate_Imp1349(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKWorldBossDefine.HKWorldBossData __gen_ret = (HKWorldBossDefine.HKWorldBossData)translator.GetObject(L, errFunc + 1, typeof(HKWorldBossDefine.HKWorldBossData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// One object argument, with the result converted to HKGradeInfo.
        /// </summary>
        public HKWorldBossDefine.HKGradeInfo __Gen_Delegate_Imp1350(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKWorldBossDefine.HKGradeInfo __gen_ret = (HKWorldBossDefine.HKGradeInfo)translator.GetObject(L, errFunc + 1, typeof(HKWorldBossDefine.HKGradeInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// One object argument, with the result converted to HKMercenL.
        /// </summary>
        public HKMercenL __Gen_Delegate_Imp1351(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKMercenL __gen_ret = (HKMercenL)translator.GetObject(L, errFunc + 1, typeof(HKMercenL));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// One object argument, with the result converted to HKMercenBaseData.
        /// </summary>
        public HKMercenBaseData __Gen_Delegate_Imp1352(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKMercenBaseData __gen_ret = (HKMercenBaseData)translator.GetObject(L, errFunc + 1, typeof(HKMercenBaseData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// An object and two floats, returning a float read back from a Lua number.
        /// </summary>
        public float __Gen_Delegate_Imp1353(object p0, float p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // Both floats are widened to double when pushed.
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                PCall(L, 3, 1, errFunc);
                // lua_tonumber yields a double, which is narrowed to float, so precision beyond
                // float range is lost. A nil or non-numeric result reads as 0.
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Calls the Lua function with no arguments and converts its result to HKLocalVersion.
        /// </summary>
        public HKLocalVersion __Gen_Delegate_Imp1354()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // The 0 reflects that nothing is pushed between pcall_prepare and the call, so the
                // function sits directly above the error handler.
                PCall(L, 0, 1, errFunc);
                HKLocalVersion __gen_ret = (HKLocalVersion)translator.GetObject(L, errFunc + 1, typeof(HKLocalVersion));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Seven arguments and no result: two objects, then ints, with one long in the sixth
        /// position.
        /// </summary>
        public void __Gen_Delegate_Imp1355(object p0, object p1, int p2, int p3, int p4, long p5, int p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                // The long goes through lua_pushint64 instead of xlua_pushinteger, so it is pushed
                // as a 64-bit value and not through the int path used for the neighbouring
                // arguments.
                LuaAPI.lua_pushint64(L, p5);
                LuaAPI.xlua_pushinteger(L, p6);
                // The argument count is 7, matching the two PushAny calls plus five direct pushes.
                // The pushing order gives the Lua function p0 through p6 as its arguments in that
                // order.
                PCall(L, 7, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Five arguments and no result: three objects followed by two ints.
        /// </summary>
        public void __Gen_Delegate_Imp1356(object p0, object p1, object p2, int p3, int p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                // The count 5 must match the pushes; a mismatch would shift which stack values Lua
                // treats as the function and its arguments.
                PCall(L, 5, 0, errFunc);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// One object argument, with the result converted to RegionInfo.
        /// </summary>
        public RegionInfo __Gen_Delegate_Imp1357(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                RegionInfo __gen_ret = (RegionInfo)translator.GetObject(L, errFunc + 1, typeof(RegionInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Four object arguments, with the result converted to a list of HKAreaInfo.
        /// </summary>
        public System.Collections.Generic.List<HKAreaInfo> __Gen_Delegate_Imp1358(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                // All four arguments used PushAny, so each is represented according to its runtime
                // type.
                PCall(L, 4, 1, errFunc);
                System.Collections.Generic.List<HKAreaInfo> __gen_ret = (System.Collections.Generic.List<HKAreaInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKAreaInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// An object and an int, with the result converted to HKServerInfo.
        /// </summary>
        public HKServerInfo __Gen_Delegate_Imp1359(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                HKServerInfo __gen_ret = (HKServerInfo)translator.GetObject(L, errFunc + 1, typeof(HKServerInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Same return type as the previous method but without the int, so only one argument
        /// reaches Lua.
        /// </summary>
        public HKServerInfo __Gen_Delegate_Imp1360(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKServerInfo __gen_ret = (HKServerInfo)translator.GetObject(L, errFunc + 1, typeof(HKServerInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// One object argument, with the result converted to a list of HKServerInfo.
        /// </summary>
        public System.Collections.Generic.List<HKServerInfo> __Gen_Delegate_Imp1361(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                System.Collections.Generic.List<HKServerInfo> __gen_ret = (System.Collections.Generic.List<HKServerInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKServerInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// One object argument, with the result converted to a list of HKHasRoleServerInfo.
        /// </summary>
        public System.Collections.Generic.List<HKHasRoleServerInfo> __Gen_Delegate_Imp1362(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                System.Collections.Generic.List<HKHasRoleServerInfo> __gen_ret = (System.Collections.Generic.List<HKHasRoleServerInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKHasRoleServerInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Two object arguments, with the result converted to HKAltasData.
        /// </summary>
        public HKAltasData __Gen_Delegate_Imp1363(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, errFunc);
                HKAltasData __gen_ret = (HKAltasData)translator.GetObject(L, errFunc + 1, typeof(HKAltasData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// One object argument, with the result converted to UIAtlas.
        /// </summary>
        public UIAtlas __Gen_Delegate_Imp1364(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                UIAtlas __gen_ret = (UIAtlas)translator.GetObject(L, errFunc + 1, typeof(UIAtlas));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Three objects and a bool go in, and a bool comes out.
        /// </summary>
        public bool __Gen_Delegate_Imp1365(object p0, object p1, object p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                // The C# bool becomes a Lua boolean, so it arrives as true or false, not as a
                // number.
                LuaAPI.lua_pushboolean(L, p3);
                PCall(L, 4, 1, errFunc);
                // As in the earlier bool method, only nil or false gives false. A missing result
                // is padded with nil and so also reads as false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
    }
}
