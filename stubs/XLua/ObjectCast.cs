// Stand-in for the xLua runtime: ObjectCast, turns the Lua value at idx into a C# object (filling target if given).
using System;

namespace XLua
{
    public delegate object ObjectCast(IntPtr L, int idx, object target);
}
