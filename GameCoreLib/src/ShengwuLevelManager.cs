/*
 * Stores the holy level rows keyed by id. On load, each row's Property list is rebuilt from its
 * five pro type/value pairs. The lookups copy every row through GetAllData and filter by holy id:
 * one finds the row for a given level, and the other finds the highest level defined for that holy
 * id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using System.Linq;

[LuaCallCSharp]
[DataManager("shengwu_level")]
public class ShengwuLevelManager : DataBaseManager<ShengwuLevelManager, table_shengwu_level>
{
    public Dictionary<int, table_shengwu_level> Datas = new Dictionary<int, table_shengwu_level>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i = 0; i < rawDatas.Count; i++)
        {
            var row = rawDatas[i];
            // When two rows share an id, the first one is kept, and only kept rows get their
            // Property built.
            if (!Datas.ContainsKey(row.id))
            {
                GetPropertyByData(row);

                Datas.Add(row.id, row);
            }
        }
    }

    /// <summary>
    /// 获取属性列表受数据
    /// </summary>
    /// <param name="data"></param>
    private void GetPropertyByData(table_shengwu_level data)
    {
        if (data != null)
        {
            // Clearing first stops a second build from stacking duplicate entries.
            data.Property.Clear();

            // There are always five entries, in pro_1 to pro_5 order, even when some types are
            // zero.
            RewardItem _item1 = new RewardItem(data.pro_1_type, data.pro_1_value);
            RewardItem _item2 = new RewardItem(data.pro_2_type, data.pro_2_value);
            RewardItem _item3 = new RewardItem(data.pro_3_type, data.pro_3_value);
            RewardItem _item4 = new RewardItem(data.pro_4_type, data.pro_4_value);
            RewardItem _item5 = new RewardItem(data.pro_5_type, data.pro_5_value);
            data.Property.Add(_item1);
            data.Property.Add(_item2);
            data.Property.Add(_item3);
            data.Property.Add(_item4);
            data.Property.Add(_item5);
        }
    }

    /// <summary>
    /// 通过圣物ID和等级获取指定的数据
    /// </summary>
    public table_shengwu_level GetDataByholyIDAndLevel(int holyID, int level)
    {
        List<table_shengwu_level> list = GetAllData();
        table_shengwu_level data = null;
        if (list.Count > 0)
        {
            foreach (var item in list)
            {
                // The loop has no break, so the last matching row is returned. If nothing matches,
                // the result is null.
                if (item.shengwu_id == holyID && item.level == level)
                {
                    data = item;
                }
            }
        }

        return data;
    }

    /// <summary>
    /// 获取所有数据
    /// </summary>
    /// <returns></returns>
    public List<table_shengwu_level> GetAllData()
    {
        return Datas.Values.ToList();
    }

    /// <summary>
    /// 根据圣物ID获取等级上限
    /// 2019-10-16
    /// </summary>
    /// <param name="holyID"></param>
    /// <returns></returns>
    public int GetHolyMaxLevel(int holyID)
    {
        List<table_shengwu_level> _list = GetAllData();
        List<table_shengwu_level> _holyList = new List<table_shengwu_level>();
        int _holyMaxLevel = 0;
        if (_list.Count > 0)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].shengwu_id == holyID)
                {
                    _holyList.Add(_list[i]);
                }
            }
        }

        if (_holyList.Count > 0)
        {
            // Sorts by level ascending and takes the last row as the maximum. A holy id with no
            // rows gives 0.
            _holyList.Sort(delegate (table_shengwu_level _model, table_shengwu_level _passiveModel) { return _model.level.CompareTo(_passiveModel.level); });
            _holyMaxLevel = _holyList[_holyList.Count - 1].level;
        }

        return _holyMaxLevel;
    }
}
