/*
 * Stores the holy floor stage rows keyed by id. It answers lookups by holy id, by holy id with
 * property type, and by holy id with level. Each lookup copies all rows through GetAllData and
 * scans them linearly.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using System.Linq;

[LuaCallCSharp]
[DataManager("shengwu_floor_stage")]
public class ShengwuFloorStageManager : DataBaseManager<ShengwuFloorStageManager, table_shengwu_floor_stage>
{
    public Dictionary<int, table_shengwu_floor_stage> Datas = new Dictionary<int, table_shengwu_floor_stage>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i = 0; i < rawDatas.Count; i++)
        {
            var row = rawDatas[i];
            // When two rows share an id, the first one is kept.
            if (!Datas.ContainsKey(row.id))
            {
                Datas.Add(row.id, row);
            }
        }
    }

    /// <summary>
    /// 获取所有数据
    /// </summary>
    /// <returns></returns>
    public List<table_shengwu_floor_stage> GetAllData()
    {
        // Returns a new list each call, in the dictionary's enumeration order.
        return Datas.Values.ToList();
    }

    /// <summary>
    /// 根据圣物ID返回当前对应的数据
    /// 2019-10-30
    /// </summary>
    public List<table_shengwu_floor_stage> GetInfoByHolyID(int holyID)
    {
        List<table_shengwu_floor_stage> _list = GetAllData();
        List<table_shengwu_floor_stage> _noList = new List<table_shengwu_floor_stage>();
        if (_list.Count > 0)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                // Returns the matches unsorted, or an empty list when there are none.
                if (_list[i].shengwu_id == holyID)
                {
                    _noList.Add(_list[i]);
                }
            }
        }

        return _noList;
    }

    /// <summary>
    /// 根据圣物ID和属性ID获取对应的数据
    /// 2019-10-30
    /// </summary>
    public table_shengwu_floor_stage GetOneInfo(int holyID, int propType)
    {
        List<table_shengwu_floor_stage> _list = GetAllData();
        table_shengwu_floor_stage _data = null;
        if (_list.Count > 0)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                // Only pro_1_type is compared. The loop has no break, so the last match wins, and
                // null comes back if nothing matches.
                if (_list[i].shengwu_id == holyID && _list[i].pro_1_type == propType)
                {
                    _data = _list[i];
                }
            }
        }

        return _data;
    }

    /// <summary>
    /// 根据圣物ID和稳定性等级数据
    /// 2019-10-30
    /// </summary>
    /// <param name="holyID"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public table_shengwu_floor_stage GetOneInfoByLevel(int holyID, int level)
    {
        List<table_shengwu_floor_stage> _list = GetAllData();
        table_shengwu_floor_stage _data = null;
        if (_list.Count > 0)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                // The loop has no break, so if several rows share this holy id and level, the last
                // one in enumeration order is returned. If none match, the result is null.
                if (_list[i].shengwu_id == holyID && _list[i].level == level)
                {
                    _data = _list[i];
                }
            }
        }

        return _data;
    }
}
