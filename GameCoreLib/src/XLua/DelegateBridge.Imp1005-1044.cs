/*
 * Implements typed adapters on DelegateBridge, each of which calls the Lua function held in
 * luaReference with fixed C# parameter and return types. Every method follows the same sequence
 * under luaEnv.luaEnvLock. First, pcall_prepare places the error handler and the target function
 * on the shared Lua stack. Then the arguments are pushed left to right and PCall runs the function
 * in protected mode. Next, any single result is read from the slot just above the handler.
 * Finally, lua_settop restores the stack. The methods share only the Lua state, the translator,
 * errorFuncRef and luaReference, and each one depends on keeping exactly this order of steps.
 */
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Takes two floats, a bool and an object, and returns the Lua result as a string. As a
        /// worked trace, suppose pcall_prepare returns 3. The handler sits at slot 3 and the
        /// function at slot 4, and the four arguments fill slots 5 to 8. PCall(L, 4, 1, ...)
        /// replaces the function and its arguments with one result at slot 4, which is err_func +
        /// 1. settop(2) then drops everything from the handler upward.
        /// </summary>
        public string __Gen_Delegate_Imp1005(float p0, float p1, bool p2, object p3)
        {
            // The lock covers the whole push, call, read and pop sequence. The stack positions
            // worked out from err_func only hold while no other thread uses this same Lua state in
            // between.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // pcall_prepare must run before any argument is pushed, because the arguments have
                // to sit above the function it places. The index it returns is the base both for
                // reading the result and for the final cleanup.
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // Each float is widened to a Lua number, which is a double, so no precision is
                // lost on the way in.
                LuaAPI.lua_pushnumber(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                // PushAny chooses how to convert p3 from its runtime type, because the static type
                // here is only object.
                translator.PushAny(L, p3);
                // The 4 must equal the number of values pushed just above. The 1 asks Lua to leave
                // exactly one result, which is padded with nil if the function returns nothing.
                PCall(L, 4, 1, err_func);
                // The result is read before settop, because once the stack is cut back this slot
                // no longer belongs to the call. Following the Lua C API, a number result is
                // turned into its text form, and any other non-string result gives null.
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                // Cutting the stack to err_func - 1 removes both the result and the error handler.
                // This returns the stack to the height it had before pcall_prepare, so repeated
                // calls do not pile up values.
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Returns a UnityEngine.Color. The translator's out-parameter Get turns the Lua value in
        /// the result slot into the struct.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp1006(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                // The int goes on the stack as a Lua integer rather than as a floating-point
                // number.
                LuaAPI.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, err_func);
                UnityEngine.Color __gen_ret;translator.Get(L, err_func + 1, out __gen_ret);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Has the same int-to-string shape as the previous method, but never fetches the
        /// translator, because both the argument and the result use raw Lua API calls.
        /// </summary>
        public string __Gen_Delegate_Imp1007(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, err_func);
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends the Color through the translator's dedicated push for that type, then reads the
        /// single result back as a string.
        /// </summary>
        public string __Gen_Delegate_Imp1008(UnityEngine.Color p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushUnityEngineColor(L, p0);
                PCall(L, 1, 1, err_func);
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// p0 goes through PushAny, which dispatches on its runtime type, while p1 goes through the
        /// typed Push overload for HKSpriteDefine.HKPlayerState. The two are pushed in parameter
        /// order, so Lua receives p0 first.
        /// </summary>
        public string __Gen_Delegate_Imp1009(object p0, HKSpriteDefine.HKPlayerState p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 1, err_func);
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes one HKCustomDefine.数值成长系统 value through the translator and returns the Lua result
        /// read as a string.
        /// </summary>
        public string __Gen_Delegate_Imp1010(HKCustomDefine.数值成长系统 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                PCall(L, 1, 1, err_func);
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An int and a bool both use raw Lua API pushes, so this method, like the other
        /// all-primitive ones in this file, never needs the translator.
        /// </summary>
        public string __Gen_Delegate_Imp1011(int p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                PCall(L, 2, 1, err_func);
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public string __Gen_Delegate_Imp1012(byte p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The byte widens implicitly to the int that xlua_pushinteger takes, so a value
                // such as 200 reaches Lua as the integer 200.
                LuaAPI.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, err_func);
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes an HKSpriteDefine.HKElementDefine through the translator's typed Push and returns
        /// the string the Lua function produces.
        /// </summary>
        public string __Gen_Delegate_Imp1013(HKSpriteDefine.HKElementDefine p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                PCall(L, 1, 1, err_func);
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes one HKItemDefine.装备部位 value through the translator's typed Push and returns the
        /// Lua result as a string.
        /// </summary>
        public string __Gen_Delegate_Imp1014(HKItemDefine.装备部位 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                PCall(L, 1, 1, err_func);
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two ints and a double go in, and a Color comes out. The 3 given to PCall matches the
        /// three pushes, and the Color is read with the out-parameter Get before the stack is
        /// restored.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp1015(int p0, int p1, double p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                // The double is pushed as a Lua number unchanged, unlike the two ints just before
                // it, which become Lua integers.
                LuaAPI.lua_pushnumber(L, p2);
                PCall(L, 3, 1, err_func);
                UnityEngine.Color __gen_ret;translator.Get(L, err_func + 1, out __gen_ret);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        
        public bool __Gen_Delegate_Imp1016(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, err_func);
                // lua_toboolean follows Lua truth rules, where only nil and false count as false.
                // A Lua result of 0 or "" therefore returns true, and a function that returns
                // nothing returns false because of the nil padding.
                bool __gen_ret = LuaAPI.lua_toboolean(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A void adapter. PCall is asked for zero results, so nothing is read back before the
        /// cleanup.
        /// </summary>
        public void __Gen_Delegate_Imp1017(HKRankingListDefine.Type p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                PCall(L, 1, 0, err_func);
                // settop is still needed even with no result, because the error handler placed by
                // pcall_prepare remains on the stack after the call.
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Turns an int into an HKSpellDefine.SpellShortKey computed on the Lua side, then reads it
        /// back with the translator's out-parameter Get.
        /// </summary>
        public HKSpellDefine.SpellShortKey __Gen_Delegate_Imp1018(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, err_func);
                HKSpellDefine.SpellShortKey __gen_ret;translator.Get(L, err_func + 1, out __gen_ret);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// This method and the next convert between HKSpriteDefine.HKElementDefine and
        /// HKSpriteDefine.HKPlayerState in opposite directions. Each pushes with the typed Push and
        /// reads with the matching Get overload.
        /// </summary>
        public HKSpriteDefine.HKPlayerState __Gen_Delegate_Imp1019(HKSpriteDefine.HKElementDefine p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                PCall(L, 1, 1, err_func);
                HKSpriteDefine.HKPlayerState __gen_ret;translator.Get(L, err_func + 1, out __gen_ret);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public HKSpriteDefine.HKElementDefine __Gen_Delegate_Imp1020(HKSpriteDefine.HKPlayerState p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                PCall(L, 1, 1, err_func);
                HKSpriteDefine.HKElementDefine __gen_ret;translator.Get(L, err_func + 1, out __gen_ret);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Reads the result as a string. As with the other string adapters, a number result comes
        /// back as its text form.
        /// </summary>
        public string __Gen_Delegate_Imp1021(HKSpriteDefine.HKPlayerState p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                PCall(L, 1, 1, err_func);
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public int __Gen_Delegate_Imp1022(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, err_func);
                // xlua_tointeger reads the result slot straight into an int, with no translator
                // involved on either the push or the read.
                int __gen_ret = LuaAPI.xlua_tointeger(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public HKPropertyType __Gen_Delegate_Imp1023(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, err_func);
                // Unlike the Get-based reads earlier, this result is fetched through GetObject
                // with an explicit type and then cast to HKPropertyType.
                HKPropertyType __gen_ret = (HKPropertyType)translator.GetObject(L, err_func + 1, typeof(HKPropertyType));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public double __Gen_Delegate_Imp1024(int p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, err_func);
                // Following the Lua C API, lua_tonumber gives 0 for a result that is neither a
                // number nor a numeric string. A Lua nil therefore returns 0.0.
                double __gen_ret = LuaAPI.lua_tonumber(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An int and two objects go in. The result is fetched with GetObject and cast to
        /// HKSpritePropertyChangeEventParamVo.
        /// </summary>
        public HKSpritePropertyChangeEventParamVo __Gen_Delegate_Imp1025(int p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                PCall(L, 3, 1, err_func);
                HKSpritePropertyChangeEventParamVo __gen_ret = (HKSpritePropertyChangeEventParamVo)translator.GetObject(L, err_func + 1, typeof(HKSpritePropertyChangeEventParamVo));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Uses the 64-bit push and read, so a long never passes through a double. For example,
        /// 2^53 + 1 keeps its exact value, whereas lua_pushnumber would round it to 2^53.
        /// </summary>
        public long __Gen_Delegate_Imp1026(object p0, long p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                PCall(L, 2, 1, err_func);
                long __gen_ret = LuaAPI.lua_toint64(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A void adapter taking an int, a double and an object. The 3 passed to PCall counts those
        /// pushes, and 0 results are requested.
        /// </summary>
        public void __Gen_Delegate_Imp1027(int p0, double p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                translator.PushAny(L, p2);
                PCall(L, 3, 0, err_func);
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Returns Lua truthiness for an HKTreaSureDefine.TreaSureType argument, so any result
        /// other than nil or false reads as true.
        /// </summary>
        public bool __Gen_Delegate_Imp1028(HKTreaSureDefine.TreaSureType p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.Push(L, p0);
                PCall(L, 1, 1, err_func);
                bool __gen_ret = LuaAPI.lua_toboolean(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments, so PCall receives 0 and the function sits alone above the handler.
        /// The result is read as an HKTreaSureDefine.TreaSureType array through GetObject and a
        /// cast.
        /// </summary>
        public HKTreaSureDefine.TreaSureType[] __Gen_Delegate_Imp1029()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                PCall(L, 0, 1, err_func);
                HKTreaSureDefine.TreaSureType[] __gen_ret = (HKTreaSureDefine.TreaSureType[])translator.GetObject(L, err_func + 1, typeof(HKTreaSureDefine.TreaSureType[]));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A void adapter that pushes an object, an int and a float in that order. The order sets
        /// which Lua parameter receives each value.
        /// </summary>
        public void __Gen_Delegate_Imp1030(object p0, int p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                PCall(L, 3, 0, err_func);
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Pushes one object and reads the single result through GetObject, cast to HKSpriteL.
        /// </summary>
        public HKSpriteL __Gen_Delegate_Imp1031(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                HKSpriteL __gen_ret = (HKSpriteL)translator.GetObject(L, err_func + 1, typeof(HKSpriteL));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and reads the result as HKAiNode.NodeState with the out-parameter Get,
        /// not with GetObject.
        /// </summary>
        public HKAiNode.NodeState __Gen_Delegate_Imp1032(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                HKAiNode.NodeState __gen_ret;translator.Get(L, err_func + 1, out __gen_ret);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The reverse direction of the previous method: an object and an HKAiNode.NodeState are
        /// passed in, and no result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp1033(object p0, HKAiNode.NodeState p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 0, err_func);
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Pushes one object and returns the result fetched with GetObject and cast to HKAiNode.
        /// </summary>
        public HKAiNode __Gen_Delegate_Imp1034(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                HKAiNode __gen_ret = (HKAiNode)translator.GetObject(L, err_func + 1, typeof(HKAiNode));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Reads the Lua result as a Dictionary&lt;object, System.Action&gt; through GetObject and
        /// a cast. The type handed to GetObject matches the cast exactly.
        /// </summary>
        public System.Collections.Generic.Dictionary<object, System.Action> __Gen_Delegate_Imp1035(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                System.Collections.Generic.Dictionary<object, System.Action> __gen_ret = (System.Collections.Generic.Dictionary<object, System.Action>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.Dictionary<object, System.Action>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes an object and an HKAiPerceptionNode.PerceptionType. The result is then fetched
        /// with GetObject and cast to HKAiPerceptionNode.
        /// </summary>
        public HKAiPerceptionNode __Gen_Delegate_Imp1036(object p0, HKAiPerceptionNode.PerceptionType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 1, err_func);
                HKAiPerceptionNode __gen_ret = (HKAiPerceptionNode)translator.GetObject(L, err_func + 1, typeof(HKAiPerceptionNode));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes one object and returns the result fetched with GetObject and cast to
        /// HKSpellDataL.
        /// </summary>
        public HKSpellDataL __Gen_Delegate_Imp1037(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, err_func);
                HKSpellDataL __gen_ret = (HKSpellDataL)translator.GetObject(L, err_func + 1, typeof(HKSpellDataL));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp1038(object p0, UnityEngine.Vector3 p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The Vector3 uses the translator's dedicated push for that type. It sits between
                // a PushAny object and a raw number push, in parameter order.
                translator.PushUnityEngineVector3(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                PCall(L, 3, 0, err_func);
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// A void adapter taking four values: two objects, a Vector3, then another object. The 4
        /// given to PCall must match these four pushes.
        /// </summary>
        public void __Gen_Delegate_Imp1039(object p0, object p1, UnityEngine.Vector3 p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                translator.PushAny(L, p3);
                PCall(L, 4, 0, err_func);
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Three objects go through PushAny and the bool goes through a raw push. The 4 given to
        /// PCall covers all of them.
        /// </summary>
        public void __Gen_Delegate_Imp1040(object p0, object p1, object p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                PCall(L, 4, 0, err_func);
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Five objects are all pushed through PushAny, each converted by its own runtime type.
        /// Zero results are requested.
        /// </summary>
        public void __Gen_Delegate_Imp1041(object p0, object p1, object p2, object p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                PCall(L, 5, 0, err_func);
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Same shape as the previous method but with four objects, so PCall receives 4 instead of
        /// 5.
        /// </summary>
        public void __Gen_Delegate_Imp1042(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                PCall(L, 4, 0, err_func);
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Seven mixed arguments are passed positionally. The 7 given to PCall must match the seven
        /// pushes in exactly this order, or Lua would see shifted parameters.
        /// </summary>
        public void __Gen_Delegate_Imp1043(object p0, object p1, UnityEngine.Vector3 p2, bool p3, bool p4, object p5, object p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                translator.PushAny(L, p5);
                translator.PushAny(L, p6);
                PCall(L, 7, 0, err_func);
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// A void adapter pushing two objects and then a Vector3. The 3 passed to PCall matches
        /// these, and settop afterwards removes the handler.
        /// </summary>
        public void __Gen_Delegate_Imp1044(object p0, object p1, UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                var translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                PCall(L, 3, 0, err_func);
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
    }
}
