using System;
using VelbeLio;

/// <summary>
/// 七日目标 - 轮次、天数与目标状态(登录时及每次领取后发来)
/// -----------协议内容--------------
/// 1	Int 	当前轮次
/// 2	Byte	经历了的天数
/// 3	Int 	剩余秒数(限时抢购倒计时)
/// 4	Short	目标个数
/// 每个：Int 目标id，Byte 状态(未完成0，已完成1，已领取2)，Int 进度
/// The code names no field order: the head follows HKSevenDayTargetDataManager's fields and each
/// target UpdateTargetRewardItemDataById's parameters (a guess).
/// </summary>
public class C106804_SevenDayTargetReward_Back
{
    public static void parseData()
    {
        HKSevenDayTargetDataManager _manager = HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance();
        _manager.currRound = HKNetWorkMessageBack.ReadInt();
        _manager.HasPassedDayNum = HKNetWorkMessageBack.ReadByte();
        _manager.LastTime = HKNetWorkMessageBack.ReadInt();
        _manager.ReceivedTime = DateTime.Now;
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            int _id = HKNetWorkMessageBack.ReadInt();
            byte _state = HKNetWorkMessageBack.ReadByte();
            int _progress = HKNetWorkMessageBack.ReadInt();
            _manager.UpdateTargetRewardItemDataById(_id, _state, _progress);
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_SevenDayTargetByType, default(SevenDayTargetViewType));
        _manager.RefershMenuOpenModule();
        _manager.RefershSevenDayTargetBtnRedDot();
    }
}
