// Stand-in for the xLua runtime: XLua.LuaDLL.Lua, the Lua C API calls the generated bridge makes,
// handed on to the native Lua 5.4 that KeraLua loads; xLua's own additions are written on that API.
using System;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua.LuaDLL
{
    public static class Lua
    {
        // KeraLua's wrapper for a state pointer; for the main state it is the LuaEnv's own object.
        internal static KLua State(IntPtr L)
        {
            return KLua.FromIntPtr(L);
        }

        /// <summary>
        /// Pushes the error handler kept at errorFuncRef in the registry, then the function kept at
        /// funcRef, and returns the handler's stack index.
        /// </summary>
        public static int pcall_prepare(IntPtr L, int errorFuncRef, int funcRef)
        {
            KLua s = State(L);
            s.RawGetInteger(LuaRegistry.Index, errorFuncRef);
            int errFunc = s.GetTop();
            s.RawGetInteger(LuaRegistry.Index, funcRef);
            return errFunc;
        }

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errFunc)
        {
            return (int)State(L).PCall(nArgs, nResults, errFunc);
        }

        public static void lua_settop(IntPtr L, int newTop)
        {
            State(L).SetTop(newTop);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            State(L).PushBoolean(value);
        }

        public static void lua_pushnumber(IntPtr L, double number)
        {
            State(L).PushNumber(number);
        }

        public static void xlua_pushinteger(IntPtr L, int value)
        {
            State(L).PushInteger(value);
        }

        public static void xlua_pushuint(IntPtr L, uint value)
        {
            State(L).PushInteger(value);
        }

        public static void lua_pushint64(IntPtr L, long value)
        {
            State(L).PushInteger(value);
        }

        // Lua integers are signed 64-bit: a ulong above long.MaxValue goes across with the same bits.
        public static void lua_pushuint64(IntPtr L, ulong value)
        {
            State(L).PushInteger(unchecked((long)value));
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            return State(L).ToBoolean(index);
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return State(L).ToNumber(index);
        }

        // An integer is read as is; a float is cut toward zero; anything that is not a number reads 0.
        public static long lua_toint64(IntPtr L, int index)
        {
            KLua s = State(L);
            return s.IsInteger(index) ? s.ToInteger(index) : (long)s.ToNumber(index);
        }

        public static ulong lua_touint64(IntPtr L, int index)
        {
            return unchecked((ulong)lua_toint64(L, index));
        }

        public static int xlua_tointeger(IntPtr L, int index)
        {
            return unchecked((int)lua_toint64(L, index));
        }

        public static uint xlua_touint(IntPtr L, int index)
        {
            return unchecked((uint)lua_toint64(L, index));
        }

        // null unless the value is a string or a number (a number is turned into its string form).
        public static string lua_tostring(IntPtr L, int index)
        {
            return State(L).ToString(index, false);
        }

        public static byte[] lua_tobytes(IntPtr L, int index)
        {
            return State(L).ToBuffer(index, false);
        }

        public static IntPtr lua_touserdata(IntPtr L, int index)
        {
            return State(L).ToUserData(index);
        }
    }
}
