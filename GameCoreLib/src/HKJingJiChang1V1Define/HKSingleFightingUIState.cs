/*
 * Declares the enum a 1V1 screen moves through: Menu 0, Matching 1, Matched 2.
 */
namespace HKJingJiChang1V1Define
{
    /// <summary>
    /// 1V1竞技界面状态:菜单、匹配中、已匹配
    /// </summary>
    public enum HKSingleFightingUIState
    {
        Menu,
        Matching,
        Matched,
    }
}
