using VelbeLio;

/// <summary>
/// 福利/活动 - 领取奖励的结果(ReqGetActivityReward的回复)
/// -----------协议内容--------------
/// 1	Int 	奖励id
/// 2	Bool	该页签是否还显示提示
/// The code names no field order: the id is what the request sent, the tip HKActivityData's
/// showTip (a guess).
/// </summary>
public class C103302_ActivityReward_Back
{
    public static void parseData()
    {
        HKActivityDataManager _manager = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance();
        int _id = HKNetWorkMessageBack.ReadInt();
        bool _showTip = HKNetWorkMessageBack.ReadBool();
        HKWelfareData _data;
        if (_manager.SingleTabDataDict.TryGetValue(_id, out _data))
        {
            _data.isComplete = true;
            HKActivityData _tab;
            if (_manager.allDataDict.TryGetValue(_data.welfare_type, out _tab))
            {
                _tab.showTip = _showTip;
            }
        }
        _manager.RefreshData();
    }
}
