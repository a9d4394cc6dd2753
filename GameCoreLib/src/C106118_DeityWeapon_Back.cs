/*
 * Logs the close reply and calls RYSBModuleClose on the deity weapon window data.
 */
using VelbeLio;
using ElnoDex;

/// <summary>
/// 关闭界面
/// </summary>
public class C106118_DeityWeapon_Back
{
    public static void parseData()
    {
        HKDebug.Error("返回 C106118 关闭荣耀神兵 ");
        HKSingletonInst<DeityWeaponWindowData>.GetInstance().RYSBModuleClose();
    }
}
