using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 福利/活动 - 开启的活动页签列表(登录时发来)
/// -----------协议内容--------------
/// 1	Short	个数
/// 每个：Int 福利/活动类型(welfare_type)，Byte 分栏(1福利 2返利 3下载资源)，Bool 是否显示提示
/// The command id is a guess (no file names it: the 1033xx activity family, beside 103302 reward
/// and 103303 tab data), and so is the field order, HKActivityData's fields.
/// </summary>
public class C103301_ActivityList_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().Init(ReadList());
    }

    /// <summary>The activity list's layout, which 103304 and 103305 share.</summary>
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
