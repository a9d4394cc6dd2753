/// <summary>
/// 打开佣兵招募界面返回: the mercenary altar's free draws and cooldowns. The code names no field
/// order: read in the order of HKDestinyDataManager.SetValue's parameters after its type (the
/// mercenary altar, 1) - int free gold draws, long gold cooldown, int diamond good-mercenary count,
/// long diamond cooldown - then the open recruit window redraws its chests.
/// </summary>
public class C101212_OpenMercenRecruitWindow_Back
{
    public static void parseData()
    {
        int goldFreeNum = VelbeLio.HKNetWorkMessageBack.ReadInt();
        long goldCDTime = VelbeLio.HKNetWorkMessageBack.ReadLong();
        int diamondGoodNum = VelbeLio.HKNetWorkMessageBack.ReadInt();
        long diamondCDTime = VelbeLio.HKNetWorkMessageBack.ReadLong();
        HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().SetValue(1, goldFreeNum, goldCDTime, diamondGoodNum, diamondCDTime);
        HKMercenRecruitWindow win = C101201_MercenEnlist_Back.GetOpenWindow<HKMercenRecruitWindow>(HKUIDefine.WindowType.MercenRecruitWindow);
        if (null != win)
        {
            win.UpdateChestItem();
        }
    }
}
