// Stand-in for the xLua runtime: DelegateBridgeBase, the base of the generated DelegateBridge that
// calls a Lua function (luaReference) in place of a C# delegate or a hot-fixed method.
using System;
using KLua = KeraLua.Lua;

namespace XLua
{
    public abstract class DelegateBridgeBase : LuaBase
    {
        // The registry reference of the error handler pcall_prepare pushes below the function.
        protected int errorFuncRef
        {
            get { return luaEnv.errorFuncRef; }
        }

        /// <summary>
        /// The delegate of the given type that calls this bridge's Lua function, or null when the
        /// bridge has no adapter for that type. The generated DelegateBridge lists the types.
        /// </summary>
        public virtual Delegate GetDelegateByType(Type type)
        {
            return null;
        }

        /// <summary>
        /// Calls the function pushed by pcall_prepare with nArgs arguments above it. On a Lua error the
        /// stack is cut back to below the handler and the error (with its traceback) is thrown.
        /// Returns the Lua status of the call (0, LUA_OK, whenever it returns at all).
        /// </summary>
        protected int PCall(IntPtr L, int nArgs, int nResults, int errFunc)
        {
            int status = LuaDLL.Lua.lua_pcall(L, nArgs, nResults, errFunc);
            if (status != 0)
            {
                KLua s = LuaDLL.Lua.State(L);
                string message = s.ToString(-1, false) ?? "error object is not a string";
                s.SetTop(errFunc - 1);
                throw new Exception("lua error: " + message);
            }
            return status;
        }
    }
}
