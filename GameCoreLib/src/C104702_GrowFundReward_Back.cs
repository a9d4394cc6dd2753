using VelbeLio;

/// <summary>
/// 成长基金 - 等级奖励的领取状态(登录时及每次领取后发来)
/// -----------协议内容--------------
/// 1	Short	个数
/// 每个：Int 奖励id，Byte 普通奖励已领取(1)，Byte 额外奖励已领取(1)
/// The code names no field order: they are read in the order of UpdateGrowFundItemStateById's
/// parameters (a guess).
/// </summary>
public class C104702_GrowFundReward_Back
{
    public static void parseData()
    {
        HKGrowFundDataManager _manager = HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance();
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            int _id = HKNetWorkMessageBack.ReadInt();
            byte _state1 = HKNetWorkMessageBack.ReadByte();
            byte _state2 = HKNetWorkMessageBack.ReadByte();
            _manager.UpdateGrowFundItemStateById(_id, _state1, _state2);
        }
        _manager.UpdateGrowFundStateByLevel();
    }
}
