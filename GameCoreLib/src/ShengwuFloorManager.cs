/*
 * Stores the holy floor rows keyed by id. On load, each row's Property list is rebuilt from its
 * two pro type/value pairs. Every query copies all rows through GetAllData and then filters by
 * holy id, and sometimes by level. The max-level and floor-info queries sort by level ascending,
 * while GetHasInfoByID keeps enumeration order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using System.Linq;

[LuaCallCSharp]
[DataManager("shengwu_floor")]
public class ShengwuFloorManager : DataBaseManager<ShengwuFloorManager, table_shengwu_floor>
{
    public Dictionary<int, table_shengwu_floor> Datas = new Dictionary<int, table_shengwu_floor>();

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
    private void GetPropertyByData(table_shengwu_floor data)
    {
        if (data != null)
        {
            // Clearing first stops a second build from stacking duplicate entries.
            data.Property.Clear();

            // There are always exactly two entries, pro_1 then pro_2, even if a type is zero. The
            // pro add_type fields are not copied.
            RewardItem _item1 = new RewardItem(data.pro_1_type, data.pro_1_value);
            RewardItem _item2 = new RewardItem(data.pro_2_type, data.pro_2_value);
            data.Property.Add(_item1);
            data.Property.Add(_item2);
        }
    }

    /// <summary>
    /// 获取所有数据
    /// </summary>
    /// <returns></returns>
    public List<table_shengwu_floor> GetAllData()
    {
        // Returns a new list each call, in the dictionary's enumeration order.
        return Datas.Values.ToList();
    }

    /// <summary>
    /// 通过圣物和层级获取指定数据
    /// 2019-10-16
    /// </summary>
    public table_shengwu_floor GetDataByholyIDAndLevel(int holyID, int floor)
    {
        List<table_shengwu_floor> _list = GetAllData();
        table_shengwu_floor _data = null;
        if (_list.Count > 0)
        {
            foreach (var item in _list)
            {
                // The loop has no break, so the last matching row in enumeration order is
                // returned. If nothing matches, the result is null.
                if (item.shengwu_id == holyID && item.level == floor)
                {
                    _data = item;
                }
            }
        }

        return _data;
    }

    /// <summary>
    /// 根据圣物ID获取等级上限
    /// 2019-10-16
    /// </summary>
    /// <param name="holyID"></param>
    /// <returns></returns>
    public int GetHolyMaxLevel(int holyID)
    {
        List<table_shengwu_floor> _list = GetAllData();
        List<table_shengwu_floor> _holyList = new List<table_shengwu_floor>();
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
            _holyList.Sort(delegate (table_shengwu_floor _model, table_shengwu_floor _passiveModel) { return _model.level.CompareTo(_passiveModel.level); });
            _holyMaxLevel = _holyList[_holyList.Count - 1].level;
        }

        return _holyMaxLevel;
    }

    /// <summary>
    /// 根据圣物ID获取当前圣物下的层级信息
    /// 2019-10-16
    /// </summary>
    /// <param name="holyID"></param>
    /// <returns></returns>
    public List<table_shengwu_floor> GetHolyFloorInfoByID(int holyID)
    {
        List<table_shengwu_floor> _list = GetAllData();
        List<table_shengwu_floor> _holyList = new List<table_shengwu_floor>();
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
            // Returns the rows sorted by level ascending, or an empty list if the holy id has
            // none.
            _holyList.Sort(delegate (table_shengwu_floor _model, table_shengwu_floor _passiveModel) { return _model.level.CompareTo(_passiveModel.level); });
        }

        return _holyList;
    }

    /// <summary>
    /// 根据圣物ID获取已提升层级下的信息
    /// 2019-10-16
    /// </summary>
    /// <param name="holyID"></param>
    /// <param name="floor"></param>
    /// <returns></returns>
    public List<table_shengwu_floor> GetHasInfoByID(int holyID, int floor)
    {
        List<table_shengwu_floor> _list = GetAllData();
        List<table_shengwu_floor> _holyList = new List<table_shengwu_floor>();
        if (_list.Count > 0)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                // Keeps every level up to and including floor, left unsorted. For example, a floor
                // of 3 returns the rows for levels 1, 2 and 3 when they exist.
                if (_list[i].shengwu_id == holyID && _list[i].level <= floor)
                {
                    _holyList.Add(_list[i]);
                }
            }
        }

        return _holyList;
    }
}
