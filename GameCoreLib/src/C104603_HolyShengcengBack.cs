
/// <summary>
/// Decodes the reply registered for cmdId 104603 into an HKHolyInfo and passes it to the
/// HKHolyManager singleton. Values come off the shared reader one after another: a byte id, a short
/// level, a short floor, then four property records of one short and two ints each. The manager
/// receives the filled info first, then the id.
/// </summary>
[VelbeLio.HKMessageBackAttribute(cmdId = 104603)]
public class C104603_HolyShengcengBack
{
    public static void parseData()
    {
#region 读取二进制数据
        HKHolyInfo info = new HKHolyInfo();
        // The reader has no field tags, so each read consumes the next value; reordering these
        // reads would misalign everything after.
        byte holyId = VelbeLio.HKNetWorkMessageBack.ReadByte();
        info.holyID = holyId;
        short holyLevel = VelbeLio.HKNetWorkMessageBack.ReadShort();
        info.holyLevel = holyLevel;
        short holyFloor = VelbeLio.HKNetWorkMessageBack.ReadShort();
        info.holyFloor = holyFloor;

        HolyBreachProp prop1 = new HolyBreachProp();
        short prop1Type = VelbeLio.HKNetWorkMessageBack.ReadShort();
        // The id is not read from the stream; it is the record's position, 1 to 4.
        prop1.id = 1;
        prop1.pro_type = prop1Type;
        prop1.pro_value = VelbeLio.HKNetWorkMessageBack.ReadInt();
        prop1.pro_xilian = VelbeLio.HKNetWorkMessageBack.ReadInt();

        HolyBreachProp prop2 = new HolyBreachProp();
        short prop2Type = VelbeLio.HKNetWorkMessageBack.ReadShort();
        prop2.id = 2;
        prop2.pro_type = prop2Type;
        prop2.pro_value = VelbeLio.HKNetWorkMessageBack.ReadInt();
        prop2.pro_xilian = VelbeLio.HKNetWorkMessageBack.ReadInt();

        HolyBreachProp prop3 = new HolyBreachProp();
        short prop3Type = VelbeLio.HKNetWorkMessageBack.ReadShort();
        prop3.id = 3;
        prop3.pro_type = prop3Type;
        prop3.pro_value = VelbeLio.HKNetWorkMessageBack.ReadInt();
        prop3.pro_xilian = VelbeLio.HKNetWorkMessageBack.ReadInt();

        HolyBreachProp prop4 = new HolyBreachProp();
        short prop4Type = VelbeLio.HKNetWorkMessageBack.ReadShort();
        prop4.id = 4;
        prop4.pro_type = prop4Type;
        prop4.pro_value = VelbeLio.HKNetWorkMessageBack.ReadInt();
        prop4.pro_xilian = VelbeLio.HKNetWorkMessageBack.ReadInt();

        info.prop1 = prop1;
        info.prop2 = prop2;
        info.prop3 = prop3;
        info.prop4 = prop4;
        // Init runs only after all four props are attached.
        info.Init();

#endregion

        // The info is stored before ShengCengBack runs with the same id.
        HKSingletonInst<HKHolyManager>.GetInstance().UpdataInfo(info);
        HKSingletonInst<HKHolyManager>.GetInstance().ShengCengBack(holyId);
    }
}
