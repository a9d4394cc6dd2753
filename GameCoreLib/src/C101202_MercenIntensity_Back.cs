/// <summary>
/// 佣兵强化(升级)返回: the mercenary after levelling, read as C101201_MercenEnlist_Back reads one
/// (the code names no field order); the level-up window animates it.
/// </summary>
public class C101202_MercenIntensity_Back
{
    public static void parseData()
    {
        HKMercenBaseData data = C101201_MercenEnlist_Back.SetMercen(C101201_MercenEnlist_Back.ReadMercen());
        HKUIMercenUpLevelUI win = C101201_MercenEnlist_Back.GetOpenWindow<HKUIMercenUpLevelUI>(HKUIDefine.WindowType.MercenUpLevelWindow);
        if (null != win)
        {
            win.MercenUpGradeBack(data);
            win.RefreshMercenCurrProperty(data.id);
        }
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().MercenRreshList();
    }
}
