using System;
using VelbeLio;

/// <summary>
/// 盛典活动 - 活动数据(登录时及活动开启时发来)
/// -----------协议内容--------------
/// 1	Int 	活动id(节日表id)
/// 2	Byte	礼包状态(0未达成 1可领取 2已领取)
/// 3	Short	已领取的积分奖励个数，每个：Int 积分奖励id
/// 4	Short	活动进度个数，每个：Int 活动(model_id)，Int 完成次数
/// 5	Bool	活动是否开启
/// 6	Int 	剩余秒数
/// The command id is a guess (no file names it: the 1104xx festival family, before 110402 pack
/// and 110403 fireworks), and so is the field order, HKGrandEventManager's fields.
/// </summary>
public class C110401_GrandEventInfo_Back
{
    public static void parseData()
    {
        HKGrandEventManager _manager = HKSingletonInst<HKGrandEventManager>.GetInstance();
        _manager.huodongID = HKNetWorkMessageBack.ReadInt();
        _manager.libaoZhuangTai = HKNetWorkMessageBack.ReadByte();
        _manager.hasReceiveId.Clear();
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            _manager.hasReceiveId.Add(HKNetWorkMessageBack.ReadInt());
        }
        _manager.InitModel();
        _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            int _modelId = HKNetWorkMessageBack.ReadInt();
            _manager.UpDataModelState(_modelId, HKNetWorkMessageBack.ReadInt());
        }
        _manager.isOpenGrandEvent = HKNetWorkMessageBack.ReadBool();
        _manager.CountDown = HKNetWorkMessageBack.ReadInt();
        _manager.receiveDT = DateTime.Now;
        _manager.GetNowJifen();
        if (!_manager.isOpenGrandEvent)
        {
            _manager.CloseGrandEvent();
            return;
        }
        _manager.RefershPackageUI();
        _manager.RefershJifenUI();
    }
}
