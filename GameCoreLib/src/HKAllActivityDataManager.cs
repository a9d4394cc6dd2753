using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 活动总表的管理
/// </summary>
[DataManager("allactivity")]
public class HKAllActivityDataManager : DataBaseManager<HKAllActivityDataManager, table_allactivity>
{
    /// <summary>
    /// The rows of one list type, in id order.
    /// </summary>
    public List<table_allactivity> GetActivityListByType(int _listType)
    {
        return rawDatas.Where(d => d.list_type == _listType).OrderBy(d => d.id).ToList();
    }
}
