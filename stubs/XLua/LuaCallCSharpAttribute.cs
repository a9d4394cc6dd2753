// Stand-in for the xLua runtime: [LuaCallCSharp], marks a type that Lua scripts call.
using System;

namespace XLua
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class LuaCallCSharpAttribute : Attribute
    {
    }
}
