using VelbeLio;

/// <summary>
/// 盛典活动 - 节日礼包状态(GetSDPackageReward的回复)
/// -----------协议内容--------------
/// 1	Byte	礼包状态(0未达成 1可领取 2已领取)
/// The code names no field: the one state HKGrandEventPackagerUI reads (a guess).
/// </summary>
public class C110402_SDPackageReward_Back
{
    public static void parseData()
    {
        HKSingletonInst<HKGrandEventManager>.GetInstance().libaoZhuangTai = HKNetWorkMessageBack.ReadByte();
        HKSingletonInst<HKGrandEventManager>.GetInstance().RefershPackageUI();
    }
}
