using System.Collections.Generic;

/// <summary>
/// 佣兵神圣招募(单抽)返回: what the draw gave, shown in the recruit window. The code names no field
/// order: a short count, then for each reward its RewardItem fields itemId and num (ints). A holy
/// draw is taken as the diamond chest's (HKDestinyDefine.lotteryDiamondType; a guess).
/// </summary>
public class C101208_MercenShenShengRecruit_Back
{
    public static void parseData()
    {
        ShowRecruit(HKDestinyDefine.lotteryDiamondType);
    }

    public static void ShowRecruit(int _type)
    {
        int count = VelbeLio.HKNetWorkMessageBack.ReadShort();
        List<RewardItem> list = new List<RewardItem>();
        for (int i = 0; i < count; i++)
        {
            int itemId = VelbeLio.HKNetWorkMessageBack.ReadInt();
            int num = VelbeLio.HKNetWorkMessageBack.ReadInt();
            RewardItem item = new RewardItem(itemId, num);
            item._jitanType = HKCustomDefine.祭坛类型.佣兵祭坛;
            list.Add(item);
        }
        HKMercenRecruitWindow win = C101201_MercenEnlist_Back.GetOpenWindow<HKMercenRecruitWindow>(HKUIDefine.WindowType.MercenRecruitWindow);
        if (null != win)
        {
            win.OnOpenDestinyBack(_type, list);
        }
    }
}
