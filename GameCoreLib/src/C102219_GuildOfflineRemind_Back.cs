/// <summary>
/// 公会离线收益提醒 (the guild's offline gold, pushed by the server for the reminder; the code names no id
/// or field order: 102219 is a guess of the guild group's, which no request or parser uses). One int,
/// the value HKRemindManage.RemindGuildOfflineRewards takes (the width is a guess).
/// </summary>
public class C102219_GuildOfflineRemind_Back
{
    public static void parseData()
    {
        int value = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKRemindManage>.GetInstance().RemindGuildOfflineRewards(value);
    }
}
