using UnityEngine;
using VelbeLio;

/// <summary>
/// 福利/活动 - 一个页签的奖励及进度(ReqActivitySingleTabData的回复)
/// -----------协议内容--------------
/// 1	Byte	福利/活动类型(welfare_type)
/// 2	Short	个数
/// 每个：Int id，Byte 进度类型(3在线时长)，Long 领奖要达到的进度，Long 当前进度，Bool 已领取
/// The code names no field order: they are read in the order of HKWelfareData's fields (a guess).
/// </summary>
public class C103303_ActivitySingleTabData_Back
{
    public static void parseData()
    {
        HKActivityDataManager _manager = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance();
        int _welfareType = HKNetWorkMessageBack.ReadByte();
        short _count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _count; i++)
        {
            HKWelfareData _data = new HKWelfareData();
            _data.id = HKNetWorkMessageBack.ReadInt();
            _data.welfare_type = _welfareType;
            _data.style = HKNetWorkMessageBack.ReadByte();
            _data.value = HKNetWorkMessageBack.ReadLong();
            _data.Progress = HKNetWorkMessageBack.ReadLong();
            _data.timeMark = Time.time;
            _data.isComplete = HKNetWorkMessageBack.ReadBool();
            _manager.SingleTabDataDict[_data.id] = _data;
        }
        _manager.CheckOnLineTime();
        _manager.RefreshData();
    }
}
