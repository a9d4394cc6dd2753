/*
 * Pairs one refine property with whether it is locked.
 */
using XLua;

namespace GameCoreLib
{
    [LuaCallCSharp, Hotfix]
    public class HKRefineSingleVo
    {
        public HKProperty elementProperpty;
        public bool isLock;
    }
}
