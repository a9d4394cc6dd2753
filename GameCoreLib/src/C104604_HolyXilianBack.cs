using VelbeLio;

/// <summary>
/// 圣物洗练返回: the relic with its rerolled values (pro_xilian) beside the kept ones. The code names
/// no field order; it is read as the other holy replies (C104601_HolyJihuoBack,
/// C104603_HolyShengcengBack) send a relic: byte id, short level, short floor, then four entries of
/// short type, int value, int pro_xilian.
/// </summary>
public class C104604_HolyXilianBack
{
    public static void parseData()
    {
        HKHolyInfo info = ReadHolyInfo();
        HKSingletonInst<HKHolyManager>.GetInstance().UpdataInfo(info);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.HolyWindow);
    }

    public static HKHolyInfo ReadHolyInfo()
    {
        HKHolyInfo info = new HKHolyInfo();
        info.holyID = HKNetWorkMessageBack.ReadByte();
        info.holyLevel = HKNetWorkMessageBack.ReadShort();
        info.holyFloor = HKNetWorkMessageBack.ReadShort();
        info.prop1 = ReadProp(1);
        info.prop2 = ReadProp(2);
        info.prop3 = ReadProp(3);
        info.prop4 = ReadProp(4);
        info.Init();
        return info;
    }

    private static HolyBreachProp ReadProp(int _id)
    {
        HolyBreachProp prop = new HolyBreachProp();
        // The id is the entry's position, 1 to 4, not read from the stream.
        prop.id = _id;
        prop.pro_type = HKNetWorkMessageBack.ReadShort();
        prop.pro_value = HKNetWorkMessageBack.ReadInt();
        prop.pro_xilian = HKNetWorkMessageBack.ReadInt();
        return prop;
    }
}
