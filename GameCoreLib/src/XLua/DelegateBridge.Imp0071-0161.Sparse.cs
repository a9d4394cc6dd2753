// Ten Lua-bridge adapters between Imp71 and Imp161 that GetDelegateByType hands out, written like the
// generated ones (push the arguments, call the Lua function, read the result, restore the stack).
using System;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public float __Gen_Delegate_Imp71(float p0, float p1, float p2, float p3)
        {
            // A single Lua state serves every bridge of this environment, so the whole push, call
            // and pop sequence holds this lock. If another thread entered midway, its values would
            // interleave on the same stack.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Pushes the error handler and then the Lua function this bridge refers to, and
                // returns the stack index of the handler. Arguments must be pushed after this call
                // so that they sit above the function.
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.lua_pushnumber(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                
                // Four arguments are passed and one result is expected. The call consumes the
                // function and its arguments and leaves the result just above the handler.
                PCall(L, 4, 1, err_func);
                
                // The result therefore sits at err_func + 1. lua_tonumber yields a double, which
                // is narrowed here to float, and it gives 0 when the value is not a number.
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, err_func + 1);
                // Setting the top to err_func - 1 drops the handler and the result, which restores
                // the stack height from before pcall_prepare. For example, with err_func 5, the
                // top becomes 4.
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Hands one HKLiveNessRewardItem to the Lua function and expects nothing back.
        /// </summary>
        public void __Gen_Delegate_Imp87(HKLiveNessRewardItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // Push goes by the declared type of the item, unlike the PushAny calls further
                // down, which choose the conversion from the runtime type.
                translator.Push(L, p0);
                
                // No result is requested, so nothing is read before the stack is restored.
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        // Serves HKSpecialItemA/HKSpecialItemB/HKWorldBossLvAwardItem.OnGetRewardDelegate: each passes its own item, a MonoBehaviour.
        public void __Gen_Delegate_Imp91(UnityEngine.MonoBehaviour p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The item is pushed under its declared MonoBehaviour type, whatever subclass the
                // caller holds.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        // Serves the OpenChatWinCallBackDelegate of HKSimpleChatWindow and HKSocialTipManager.
        public void __Gen_Delegate_Imp97()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                // With no arguments, only the function sits above the handler when the call runs.
                PCall(L, 0, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        // Serves HKGuideManager.OnStepFinish and HKGuideManager.DialogFinish.
        public void __Gen_Delegate_Imp111()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                // This is the same zero-argument, zero-result call as Imp97, followed by the same
                // stack restore.
                PCall(L, 0, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        // HKEquipViewL.OnItemClick: the item that was clicked (its class is not written yet; guess).
        public void __Gen_Delegate_Imp126(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The parameter is object, so PushAny inspects the runtime type of p0 to decide
                // how to push it.
                translator.PushAny(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        // HKMercenDetailInfo.OnFightBtnClickDelegate: the mercenary and whether it goes to fight.
        public void __Gen_Delegate_Imp139(object p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                // The bool is boxed to object for PushAny. The push order makes p0 the first Lua
                // argument and p1 the second.
                translator.PushAny(L, p1);
                
                // Two arguments are passed and no result is requested.
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        // HKMercenDetailInfo.OnJinjieBtnClickDelegate/OnResonanceBtnClickDelegate (guess, as 139).
        public void __Gen_Delegate_Imp140(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // Pushed the same way as p0 in Imp139, but here it is the only argument.
                translator.PushAny(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        // HKOtherHeroEquip.OnEquipItemClickDelegate: the equip item that was clicked (guess).
        public void __Gen_Delegate_Imp150(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // PushAny again chooses the pushed form from the runtime type of p0.
                translator.PushAny(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        // HKNavMeshAgentOfSprite.GetPathPosition: the point of the path at an index.
        public UnityEngine.Vector3 __Gen_Delegate_Imp161(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The int is boxed for PushAny, which then pushes it according to its runtime
                // type.
                translator.PushAny(L, p0);
                
                // One argument is passed and one result is expected.
                PCall(L, 1, 1, err_func);
                
                UnityEngine.Vector3 __gen_ret;
                // Get reads the single result at err_func + 1 through the translator into a
                // Vector3.
                translator.Get(L, err_func + 1, out __gen_ret);
                // The stack is restored only after the result has been copied into the local,
                // because resetting the top first would discard it.
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
    }
}
