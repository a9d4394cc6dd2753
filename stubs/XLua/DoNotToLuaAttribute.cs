// Stand-in for the Lua binding layer: [DoNotToLua], marks a member left out of the generated Lua
// wrappers. Its users import XLua and nothing else that could hold it. It has no effect here.
using System;

namespace XLua
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class DoNotToLuaAttribute : Attribute
    {
    }
}
