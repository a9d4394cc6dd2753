// Stand-in for the xLua runtime: LuaBase, a C# object that holds a Lua value by its registry reference.
namespace XLua
{
    public abstract class LuaBase
    {
        // The registry reference of the Lua value and the environment that holds it.
        protected internal int luaReference;
        protected internal LuaEnv luaEnv;
    }
}
