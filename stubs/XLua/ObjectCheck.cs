// Stand-in for the xLua runtime: ObjectCheck, tells whether the Lua value at idx can be taken as a C# type.
using System;

namespace XLua
{
    public delegate bool ObjectCheck(IntPtr L, int idx);
}
