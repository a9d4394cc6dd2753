/*
 * Indexes buff odds rows by a text key built from group, buff id and level, so every lookup needs
 * all three values. LoadTableData builds the index after the base load, and
 * GetLszcBuffOddsModelById rebuilds the same key format to find a row.
 */
using System.Collections.Generic;

[DataManagerAttribute("lszc_buff_odds")]
public class HKLSZCBuffOddsDataManager : DataBaseManager<HKLSZCBuffOddsDataManager, table_lszc_buff_odds>
{
    #region Dictionary

    /// <summary>
    /// The key has the form "group,buff,level". For example, group 2, buff 105 and level 3 give
    /// "2,105,3".
    /// </summary>
    private readonly Dictionary<string, table_lszc_buff_odds> lszcBuffOaddsModes =
        new Dictionary<string, table_lszc_buff_odds>();

    #endregion

    #region Interface

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        string idStr;
        for (var i = 0; i < rawDatas.Count; i++)
        {
            var tempModle = rawDatas[i];
            idStr = string.Format("{0},{1},{2}", tempModle.id_group, tempModle.buff_id, tempModle.buff_level);
            // Add throws if two rows share the same group, buff id and level, which stops the
            // load.
            lszcBuffOaddsModes.Add(idStr, tempModle);
        }
    }

    public table_lszc_buff_odds GetLszcBuffOddsModelById(int _id_group, int _buff_id, int _buff_level)
    {
        var idStr = string.Format("{0},{1},{2}", _id_group, _buff_id, _buff_level);
        table_lszc_buff_odds result;
        if (lszcBuffOaddsModes.TryGetValue(idStr, out result))
        {
            return result;
        }

        // Returns null when no row matches, so callers must check the result.
        return null;
    }

    #endregion
}

[System.Serializable]
public class table_lszc_buff_odds : HKDataModelInterface
{
    public byte id_group;
    public int buff_id;
    public int buff_level;
    public int buff_odds;
    public string buff_model_start;
    public string buff_model_end;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
