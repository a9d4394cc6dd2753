/// <summary>
/// 佣兵共鸣升级返回: the mercenary after the resonance level-up, read as C101201_MercenEnlist_Back
/// reads one (the code names no field order); the resonance window animates it.
/// </summary>
public class C101250_MercenResonanceUpLevel_Back
{
    public static void parseData()
    {
        HKMercenBaseData data = C101201_MercenEnlist_Back.SetMercen(C101201_MercenEnlist_Back.ReadMercen());
        HKUIMercenResonanceUI win = C101201_MercenEnlist_Back.GetOpenWindow<HKUIMercenResonanceUI>(HKUIDefine.WindowType.MercenResonanceWindow);
        if (null != win)
        {
            win.UpLevelBack(data);
        }
    }
}
