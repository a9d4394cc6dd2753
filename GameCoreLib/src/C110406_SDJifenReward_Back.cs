using VelbeLio;

/// <summary>
/// 盛典活动 - 领取了的积分奖励(ReceiveSDJifenReward的回复)
/// -----------协议内容--------------
/// 1	Int 	积分奖励id
/// The code names no field: the id the request sent (a guess).
/// </summary>
public class C110406_SDJifenReward_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        if (!HKSingletonInst<HKGrandEventManager>.GetInstance().hasReceiveId.Contains(_id))
        {
            HKSingletonInst<HKGrandEventManager>.GetInstance().hasReceiveId.Add(_id);
        }
        HKSingletonInst<HKGrandEventManager>.GetInstance().RefershJifenUI();
    }
}
