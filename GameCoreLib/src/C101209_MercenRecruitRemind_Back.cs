/// <summary>
/// 招募佣兵提醒 (the free recruits changed, pushed by the server for the reminder; the code names no id or
/// field order: 101209 is a guess of the mercenary group's, which no request or parser uses). Read in
/// the order of HKRemindManage.RemindMercenRecruit's parameters: int value before, int value now (the
/// widths are guesses).
/// </summary>
public class C101209_MercenRecruitRemind_Back
{
    public static void parseData()
    {
        int currValue = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int newValue = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKRemindManage>.GetInstance().RemindMercenRecruit(currValue, newValue);
    }
}
