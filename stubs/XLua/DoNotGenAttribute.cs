// Stand-in for the xLua runtime: [DoNotGen], marks a member that gets no generated Lua wrapper.
using System;

namespace XLua
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class DoNotGenAttribute : Attribute
    {
    }
}
