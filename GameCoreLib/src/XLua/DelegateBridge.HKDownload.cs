/*
 * Lua handlers for a load request are exposed here as plain C# methods. Each one locks the Lua
 * environment and pushes the registered error handler and the target function. It then pushes the
 * request and any extra argument, runs the function with no results expected, and trims the stack
 * back to where it started. The three methods differ only in the extra argument they pass: none, a
 * string or a float.
 */
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    /// <summary>
    /// The adapters of HKLoadRequest's three callbacks, which GetDelegateByType hands out.
    /// </summary>
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public void __Gen_Delegate_Imp31(Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadRequest p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp32(Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadRequest p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp33(Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadRequest p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                // The float is widened and pushed as a plain Lua number, so 0.5f reaches Lua as
                // 0.5; the request itself goes through PushAny like the string.
                LuaAPI.lua_pushnumber(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
    }
}
