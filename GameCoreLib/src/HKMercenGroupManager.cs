/*
 * Indexes mercenary group rows by id and star, and keeps the star-0 rows as a separate list.
 * LoadTableData fills both in one pass after the base load. GetDataById does exact id-and-star
 * lookups, while GetDatasByFirstStar and GetDatasByMercenId only see the star-0 rows.
 */
using System.Collections.Generic;

[DataManagerAttribute("mercen_group")]
public class HKMercenGroupManager : DataBaseManager<HKMercenGroupManager, table_mercen_group>
{
    #region Dictionary

    /// <summary>
    /// The key has the form "id_star"; for example, id 12 at star 3 gives "12_3". A duplicate key
    /// makes Add throw during the load.
    /// </summary>
    private readonly Dictionary<string, table_mercen_group> dic = new Dictionary<string, table_mercen_group>();

    private readonly List<table_mercen_group> firstStarList = new List<table_mercen_group>();

    #endregion

    #region Interface

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        foreach (var tempModle in rawDatas)
        {
            if (tempModle.star == 0)
            {
                firstStarList.Add(tempModle);
            }

            var idStr = string.Format("{0}_{1}", tempModle.id, tempModle.star);
            dic.Add(idStr, tempModle);
        }
    }

    public table_mercen_group GetDataById(int _id, int _star)
    {
        table_mercen_group result;
        var idStr = string.Format("{0}_{1}", _id, _star);
        if (dic.TryGetValue(idStr, out result))
        {
            return result;
        }

        // A miss is logged before null is returned.
        HKDebug.LogMagenta("获取佣兵联动数据失败");
        return null;
    }

    public List<table_mercen_group> GetDatasByFirstStar()
    {
        // Returns the stored list itself, not a copy.
        return firstStarList;
    }

    public List<table_mercen_group> GetDatasByMercenId(int _mercenId)
    {
        // Always returns a new list, which is empty when nothing matches.
        var result = new List<table_mercen_group>();
        for (var i = 0; i < firstStarList.Count; i++)
        {
            var item = firstStarList[i];
            // mercen_model_ids holds ids separated by '&'. For example, "101&205" splits into
            // "101" and "205", so mercenary 205 matches. Matching compares exact strings, so text
            // like " 205" would not match.
            var idStr = item.mercen_model_ids.Split('&');
            if (System.Array.IndexOf(idStr, _mercenId.ToString()) != -1)
            {
                result.Add(item);
            }
        }

        return result;
    }
    #endregion

}

[System.Serializable]
public class table_mercen_group : HKDataModelInterface
{
    public int id;
    public int star;
    public string mercen_model_ids;
    public string group_name_i18n;
    public float hp;
    public float attack;
    public float defence;
    public float critical;
    public float critical_break;
    public float hurt_add;
    public float hurt_red;
    public float hp_percent;
    public float attack_percent;
    public float defence_percent;
    public float critical_percent;
    public float critical_break_percent;
    public float hurt_add_percent;
    public float hurt_red_percent;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
