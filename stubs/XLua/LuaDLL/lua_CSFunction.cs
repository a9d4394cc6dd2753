// Stand-in for the xLua runtime: lua_CSFunction, a C# function that Lua calls through the C API.
using System;
using System.Runtime.InteropServices;

namespace XLua.LuaDLL
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int lua_CSFunction(IntPtr L);
}
