/// <summary>
/// 深渊之战(syzz)的配置
/// </summary>
[DataManager("syzz_config")]
public class HKSyzzConfigManager : DataBaseManager<HKSyzzConfigManager, table_syzz_config>
{
    /// <summary>
    /// 没有这个id返回null
    /// </summary>
    public table_syzz_config GetData(int _id)
    {
        // Scans the loaded rows one by one on each call; when several rows share the id, the first
        // one wins.
        return rawDatas.Find(l => l.id == _id);
    }
}
