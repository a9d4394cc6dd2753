using XLua;

/// <summary>
/// Holds the Lua env of the hot-fix scripts; null while no hot-fix runs.
/// </summary>
public class HKHotFixManager : HKSingletonMonoBehaviour<HKHotFixManager>
{
    public LuaEnv env;
}
