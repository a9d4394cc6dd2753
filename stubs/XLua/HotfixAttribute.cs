// Stand-in for the xLua runtime: [Hotfix], marks a class whose methods Lua may replace at run time.
using System;

namespace XLua
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class HotfixAttribute : Attribute
    {
    }
}
