namespace GameCoreLib
{
    /// <summary>
    /// The manager of navigation between UI windows. Its callers (HKUIGongXiGetWindow,
    /// HKCopyOfMaterialManager) only alias the name, so it carries no member yet.
    /// </summary>
    public class HKUINavigationManager
    {
    }
}
