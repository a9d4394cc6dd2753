/*
 * Groups halo rows by halo_id into lists kept sorted by halo_level, so a level maps to a list
 * position. LoadTableData builds the lists after the base load. GetMercenHaloById indexes into
 * them by level, GetMercenHaloMaxLevelById returns their length, and GetHaloIds lists the halo
 * ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[DataManagerAttribute("mercen_halo")]
public class HKMercenHaloManager : DataBaseManager<HKMercenHaloManager, table_mercen_halo>
{
    private readonly Dictionary<int, List<table_mercen_halo>> m_mercenHaloDic =
        new Dictionary<int, List<table_mercen_halo>>();

    #region Interface

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (var i = 0; i < rawDatas.Count; i++)
        {
            var tempModle = rawDatas[i];
            List<table_mercen_halo> _temp;
            if (!m_mercenHaloDic.TryGetValue(tempModle.halo_id, out _temp))
            {
                _temp = new List<table_mercen_halo>();
                m_mercenHaloDic.Add(tempModle.halo_id, _temp);
            }

            _temp.Add(tempModle);
            // Sorting after every add keeps each list in ascending halo_level order. List.Sort is
            // not stable, so rows with equal levels may end up in either order.
            _temp.Sort((s1, s2) =>
            {
                if (s1.halo_level > s2.halo_level)
                {
                    return 1;
                }

                if (s1.halo_level == s2.halo_level)
                {
                    return 0;
                }

                return -1;
            });
        }
    }

    public table_mercen_halo GetMercenHaloById(int _mercenId, int _mercenLevel)
    {
        List<table_mercen_halo> _temp;
        // The level is used as a 1-based position, not matched against halo_level: with rows at
        // levels 1, 2 and 3, level 2 returns index 1. The result equals halo_level only when
        // levels run from 1 with no gaps. Levels below 1 or above the count return null.
        if (m_mercenHaloDic.TryGetValue(_mercenId, out _temp) && _mercenLevel >= 1 && _mercenLevel <= _temp.Count)
        {
            return _temp[_mercenLevel - 1];
        }

        HKDebug.LogOrange(string.Concat("没找到：id = ", _mercenId, " 等级= ", _mercenLevel));
        return null;
    }

    public int GetMercenHaloMaxLevelById(int _haloId)
    {
        List<table_mercen_halo> _temp;
        if (m_mercenHaloDic.TryGetValue(_haloId, out _temp))
        {
            // The maximum level is the row count, which equals the highest halo_level only when
            // levels are numbered 1 to n.
            return _temp.Count;
        }

        HKDebug.LogMagenta("获取光环最大等级失败 id = " + _haloId);
        return 0;
    }

    public List<int> GetHaloIds()
    {
        // ToList returns a new list of the keys, in the dictionary's enumeration order.
        return m_mercenHaloDic.Keys.ToList();
    }

    #endregion
}

[Serializable]
public class table_mercen_halo : HKDataModelInterface
{
    public int halo_id;
    public int halo_level;
    public string halo_name;
    public string halo_name_i18n;
    public string halo_des;
    public string halo_des_i18n;
    public int halo_debris_id;
    public int next_level_debris;
    public string icon;
    public string effect;
    public string halo_effect;
    public string halo_effect_i18n;
    public int add_pro_type1;
    public float add_value1;
    public int add_pro_type2;
    public float add_value2;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
