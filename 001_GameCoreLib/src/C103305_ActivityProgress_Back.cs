using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 更新活动进度(the reply to ReqActivityProgressUpdate, 103305): the activities whose progress
/// changed, laid out as the activity list (103301): short count, each int welfare_type, byte
/// column, bool tip (a guess). HKActivityDataManager.UpdatePorgress copies each tab's tip and
/// redraws an open activity window.
/// </summary>
public class C103305_ActivityProgress_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().UpdatePorgress(ReadList());
    }

    /// <summary>The activity list's layout (103301's).</summary>
    public static List<HKActivityData> ReadList()
    {
        short _count = HKNetWorkMessageBack.ReadShort();
        List<HKActivityData> _list = new List<HKActivityData>();
        for (int i = 0; i < _count; i++)
        {
            HKActivityData _data = new HKActivityData();
            _data.welfare_type = HKNetWorkMessageBack.ReadInt();
            _data.type = HKNetWorkMessageBack.ReadByte();
            _data.showTip = HKNetWorkMessageBack.ReadBool();
            _list.Add(_data);
        }
        return _list;
    }
}
