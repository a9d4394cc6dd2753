// Stand-in for ToLua: [NoToLua], marks what ToLua's wrapper generator leaves out. It has no effect here.
using System;

[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
public class NoToLuaAttribute : Attribute
{
}
