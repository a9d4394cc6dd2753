/*
 * Parsers for holy replies from HKNetWorkMessageBack. The activation reply builds a complete
 * HKHolyInfo with four breach properties, hands it to HKHolyManager and then signals the
 * activation. The level-up reply changes only the level of an entry that is already held and then
 * signals the level-up.
 */
using VelbeLio;

public class C104601_HolyJihuoBack
{
	public static void parseData()
	{
		HKHolyInfo hKHolyInfo = new HKHolyInfo();
		// Each of these chained assignments writes the value into the info object and into a local
		// in one step; only holyId is used later, for JihuoBack.
		byte holyId = (hKHolyInfo.holyID = HKNetWorkMessageBack.ReadByte());
		short holyLevel = (hKHolyInfo.holyLevel = HKNetWorkMessageBack.ReadShort());
		short holyFloor = (hKHolyInfo.holyFloor = HKNetWorkMessageBack.ReadShort());
		HolyBreachProp holyBreachProp = new HolyBreachProp();
		// Each of the four property blocks reads a short type, an int value and an int xilian, in
		// that order. The ids 1 to 4 are set locally and are not read from the message.
		short propType1 = HKNetWorkMessageBack.ReadShort();
		holyBreachProp.id = 1;
		holyBreachProp.pro_type = propType1;
		holyBreachProp.pro_value = HKNetWorkMessageBack.ReadInt();
		holyBreachProp.pro_xilian = HKNetWorkMessageBack.ReadInt();
		HolyBreachProp holyBreachProp2 = new HolyBreachProp();
		short propType2 = HKNetWorkMessageBack.ReadShort();
		holyBreachProp2.id = 2;
		holyBreachProp2.pro_type = propType2;
		holyBreachProp2.pro_value = HKNetWorkMessageBack.ReadInt();
		holyBreachProp2.pro_xilian = HKNetWorkMessageBack.ReadInt();
		HolyBreachProp holyBreachProp3 = new HolyBreachProp();
		short propType3 = HKNetWorkMessageBack.ReadShort();
		holyBreachProp3.id = 3;
		holyBreachProp3.pro_type = propType3;
		holyBreachProp3.pro_value = HKNetWorkMessageBack.ReadInt();
		holyBreachProp3.pro_xilian = HKNetWorkMessageBack.ReadInt();
		HolyBreachProp holyBreachProp4 = new HolyBreachProp();
		short propType4 = HKNetWorkMessageBack.ReadShort();
		holyBreachProp4.id = 4;
		holyBreachProp4.pro_type = propType4;
		holyBreachProp4.pro_value = HKNetWorkMessageBack.ReadInt();
		holyBreachProp4.pro_xilian = HKNetWorkMessageBack.ReadInt();
		hKHolyInfo.prop1 = holyBreachProp;
		hKHolyInfo.prop2 = holyBreachProp2;
		hKHolyInfo.prop3 = holyBreachProp3;
		hKHolyInfo.prop4 = holyBreachProp4;
		// Init is called only after all four properties are attached. UpdataInfo then runs before
		// JihuoBack, so the activation handler sees the new info.
		hKHolyInfo.Init();
		HKSingletonInst<HKHolyManager>.GetInstance().UpdataInfo(hKHolyInfo);
		HKSingletonInst<HKHolyManager>.GetInstance().JihuoBack(holyId);
	}
}
public class C104602_HolyUpdataLevelBack
{
	public static void parseData()
	{
		byte holyId = HKNetWorkMessageBack.ReadByte();
		short level = HKNetWorkMessageBack.ReadShort();
		// This relies on an entry for holyId already being in HasJiHuoholy. The level is changed
		// on that stored instance in place before ShengjiBack is called.
		HKHolyInfo hKHolyInfo = HKSingletonInst<HKHolyManager>.GetInstance().HasJiHuoholy[holyId];
		hKHolyInfo.holyLevel = level;
		HKSingletonInst<HKHolyManager>.GetInstance().ShengjiBack(holyId);
	}
}
