/*
 * Four adapters that run this bridge's Lua function as the delegates of the forge UI. Each one
 * takes the Lua state lock, prepares the error handler and the function, and pushes its argument
 * if it has one. It then calls, reads one result where there is one, and resets the stack top.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using System.Collections.Generic;


namespace XLua
{
    /// <summary>
    /// The adapters of HKForgeExtBaseUI's three customising delegates and HKForgeExtProgressUI's
    /// avatar-preview delegate, which GetDelegateByType hands out.
    /// </summary>
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public int __Gen_Delegate_Imp57(HKEquipPosition p0)
        {
            // The lock keeps other threads off the shared Lua state for the whole push, call and
            // pop sequence.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                // err_func is the stack slot of the error handler, and the function sits just
                // above it. After the call, the first result takes slot err_func + 1.
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                // A non-numeric Lua result reads as 0 under Lua's tointeger rule.
                int __gen_ret = LuaAPI.xlua_tointeger(L, err_func + 1);
                // Setting the top to err_func - 1 drops the error handler and the result, leaving
                // the stack as it was before the call.
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public string __Gen_Delegate_Imp58()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                PCall(L, 0, 1, err_func);
                
                // A nil result reads as a null string.
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public List<HKProperty> __Gen_Delegate_Imp59()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                PCall(L, 0, 1, err_func);
                
                List<HKProperty> __gen_ret = (List<HKProperty>)translator.GetObject(L, err_func + 1, typeof(List<HKProperty>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp105(HKForgeExtProgressUI p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                // No result is asked for, so nothing is read before the stack is reset.
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
    }
}
