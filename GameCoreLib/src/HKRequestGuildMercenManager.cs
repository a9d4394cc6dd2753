/*
 * Parsers for guild MercenHun replies. Each parseData reads its fields from HKNetWorkMessageBack
 * in a fixed order, so the read sequence must match the message layout exactly; dropping or
 * reordering one read shifts every later field. The list reply replaces the whole list in
 * HKMercenHunListManager and also sets the donation countdown and the fatigue count. The other
 * replies update single entries or counters; RemoveItem is called with tag 1 after a donation and
 * tag 2 after a receive.
 */
using System.Collections.Generic;
using VelbeLio;

public class C_104301_GuildMercenHunList
{
	public static void parseData()
	{
		int canDonationTime = HKNetWorkMessageBack.ReadInt();
		int fatigueNum = HKNetWorkMessageBack.ReadInt();
		List<GuildMercenDonationItemModel> list = new List<GuildMercenDonationItemModel>();
		// The entry count is an int prefix. A count of 0 still produces an empty list, which is
		// passed to SetDataList and clears the display.
		int count = HKNetWorkMessageBack.ReadInt();
		for (int i = 0; i < count; i++)
		{
			GuildMercenDonationItemModel guildMercenDonationItemModel = new GuildMercenDonationItemModel();
			guildMercenDonationItemModel.id = HKNetWorkMessageBack.ReadInt();
			guildMercenDonationItemModel.roleId = HKNetWorkMessageBack.ReadInt();
			guildMercenDonationItemModel.MemberName = HKNetWorkMessageBack.ReadString();
			guildMercenDonationItemModel.grade = HKNetWorkMessageBack.ReadShort();
			guildMercenDonationItemModel.job = HKNetWorkMessageBack.ReadByte();
			guildMercenDonationItemModel.guildPlace = HKNetWorkMessageBack.ReadByte();
			guildMercenDonationItemModel.mercenHunId = HKNetWorkMessageBack.ReadInt();
			// A byte of 1 gives 1, and any other value, such as 0 or 2, gives 0. Because needNum
			// is fixed at 1, donationNum never exceeds needNum.
			guildMercenDonationItemModel.donationNum = ((HKNetWorkMessageBack.ReadByte() == 1) ? 1 : 0);
			guildMercenDonationItemModel.needNum = 1;
			guildMercenDonationItemModel.donationName = HKNetWorkMessageBack.ReadString();
			guildMercenDonationItemModel.lastTime = HKNetWorkMessageBack.ReadInt();
			list.Add(guildMercenDonationItemModel);
		}
		// The list is set first, then the countdown from the first int of the message, then the
		// fatigue count from the second int.
		HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().SetDataList(list);
		HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().ChangeDonationCD(canDonationTime);
		HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GuildMercenHunFatigueNum = fatigueNum;
	}
}
public class C_104303_SendGuildMercenHunMsg
{
	public static void parseData()
	{
		int roleId = HKNetWorkMessageBack.ReadInt();
		int canDonationTime = HKNetWorkMessageBack.ReadInt();
		// Of the three ints, the second goes to RequestDonationBack together with roleId, and the
		// third becomes the new donation countdown.
		int donationCD = HKNetWorkMessageBack.ReadInt();
		HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().RequestDonationBack(roleId, canDonationTime);
		HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().ChangeDonationCD(donationCD);
	}
}
public class C_104304_DonationGuildMercenHun
{
	public static void parseData()
	{
		int mercenHunId = HKNetWorkMessageBack.ReadInt();
		int fatigueNum = HKNetWorkMessageBack.ReadInt();
		// Fatigue is stored before the entry is removed, so any refresh triggered by RemoveItem
		// already sees the new fatigue value.
		HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GuildMercenHunFatigueNum = fatigueNum;
		HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().RemoveItem(mercenHunId, 1);
	}
}
public class C_104305_ReceiveGuildMercenHun
{
	public static void parseData()
	{
		int id = HKNetWorkMessageBack.ReadInt();
		HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().RemoveItem(id, 2);
	}
}
