// Stand-in for the xLua runtime: [BlackList], marks a member left out of what Lua may reach.
using System;

namespace XLua
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class BlackListAttribute : Attribute
    {
    }
}
