using VelbeLio;

/// <summary>
/// 福利 - 一种福利的状态(登录时及每次领取后发来)
/// -----------协议内容--------------
/// 1	Byte	福利类型(RequestWealReceiveReward发出的类型：1战力 2等级 3七日登录 4在线 5吃肉 6合服七日)
/// 其后按类型：
///   1/2	Short 个数，每个：Int 已领取的id
///   3/6	Short 个数，每个：Int 天的id，Byte 状态(1不可领 2可领 3已领)
///   4	Short 个数，每个：Int id，Int 状态，Int 奖励物品id，Int 奖励数量；然后 Int 下一个可领的id，Long 剩余秒数
///   5	Byte 状态(1不可领 2可领 3已领)，String 活动时间
/// The code names no field order: each type's fields are read in the order of the parameters of
/// the manager method that takes them (a guess), and the seven-day number 3 is guessed too.
/// </summary>
public class C106505_WealReceiveReward_Back
{
    public static void parseData()
    {
        byte _type = HKNetWorkMessageBack.ReadByte();
        if (_type == (byte)WealRewardType.Power || _type == (byte)WealRewardType.Uplevel)
        {
            short _count = HKNetWorkMessageBack.ReadShort();
            for (int i = 0; i < _count; i++)
            {
                HKSingletonMonoBehaviour<HKWealPowerUpLevelDataManager>.GetInstance().SetReceiveState(_type, HKNetWorkMessageBack.ReadInt());
            }
            HKSingletonMonoBehaviour<HKWealPowerUpLevelDataManager>.GetInstance().UpdatePowerUpLevelDataState(_type);
        }
        else if (_type == 3 || _type == 6)
        {
            WealSevenGiftType _giftType = _type == 3 ? WealSevenGiftType.WealModel : WealSevenGiftType.HeFuModel;
            short _count = HKNetWorkMessageBack.ReadShort();
            for (int i = 0; i < _count; i++)
            {
                int _id = HKNetWorkMessageBack.ReadInt();
                byte _state = HKNetWorkMessageBack.ReadByte();
                HKSingletonMonoBehaviour<HKWealSevenDaysDataManager>.GetInstance().SetReceiveState(_giftType, _id,
                    _state == 3 ? WealReceiveState.Received : _state == 2 ? WealReceiveState.CanReceive : WealReceiveState.CannotReceive);
            }
        }
        else if (_type == 4)
        {
            short _count = HKNetWorkMessageBack.ReadShort();
            for (int i = 0; i < _count; i++)
            {
                int _id = HKNetWorkMessageBack.ReadInt();
                int _state = HKNetWorkMessageBack.ReadInt();
                int _itemId = HKNetWorkMessageBack.ReadInt();
                int _itemCount = HKNetWorkMessageBack.ReadInt();
                HKSingletonMonoBehaviour<HKWealOnLineGiftDataManager>.GetInstance().UpdateOnlineData(_id, _state, _itemId, _itemCount);
            }
            int _nextId = HKNetWorkMessageBack.ReadInt();
            long _lastTime = HKNetWorkMessageBack.ReadLong();
            HKSingletonMonoBehaviour<HKWealOnLineGiftDataManager>.GetInstance().UpdateNextCanRewardData(_nextId, _lastTime);
        }
        else if (_type == (byte)WealGiftType.EatMeat)
        {
            HKSingletonMonoBehaviour<HKWealEatMeatDataManager>.GetInstance().SetEatState(HKNetWorkMessageBack.ReadByte());
            HKSingletonMonoBehaviour<HKWealEatMeatDataManager>.GetInstance().SetEatTimeStr(HKNetWorkMessageBack.ReadString());
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_WealOneViewByType, _type);
        HKSingletonMonoBehaviour<HKWealDataManager>.GetInstance().RefershWealBtnRedDot();
    }
}
