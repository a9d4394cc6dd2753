/// <summary>
/// 佣兵光环升阶返回. The code names no field order: read in the order of
/// HKUIMercenHaloUI.SetDataForUpGradeBack's parameters - the mercenary (read as
/// C101201_MercenEnlist_Back reads one), then the byte back type (0 upgraded, 1 replaced).
/// </summary>
public class C101205_MerceHaloUpdate_Back
{
    public static void parseData()
    {
        HKMercenBaseData data = C101201_MercenEnlist_Back.SetMercen(C101201_MercenEnlist_Back.ReadMercen());
        int backType = VelbeLio.HKNetWorkMessageBack.ReadByte();
        HKUIMercenHaloUI win = C101201_MercenEnlist_Back.GetOpenWindow<HKUIMercenHaloUI>(HKUIDefine.WindowType.MercenHaloWindow);
        if (null != win)
        {
            win.SetDataForUpGradeBack(data, backType);
        }
    }
}
