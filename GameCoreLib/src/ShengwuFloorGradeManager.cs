/*
 * Stores the holy floor grade rows keyed by id. GetGrade turns a holy id, a property type and a
 * value into a grade by linear scans over a fresh copy of the rows.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using System.Linq;

[LuaCallCSharp]
[DataManager("shengwu_floor_grade")]
public class ShengwuFloorGradeManager : DataBaseManager<ShengwuFloorGradeManager, table_shengwu_floor_grade>
{
    public Dictionary<int, table_shengwu_floor_grade> Datas = new Dictionary<int, table_shengwu_floor_grade>();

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
    public List<table_shengwu_floor_grade> GetAllData()
    {
        // Returns a new list each call, in the dictionary's enumeration order.
        return Datas.Values.ToList();
    }

    /// <summary>
    /// 根据圣物ID、属性类型以及属性值体现对应的评级
    /// 2019-10-17
    /// </summary>
    /// <param name="holyID"></param>
    /// <param name="propType"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public int GetGrade(int holyID, int propType, int value)
    {
        // Keeps the rows for this holy id and property type. The first one whose inclusive
        // min_value..max_value range holds the value gives the grade. For example, with ranges
        // 0..99 giving grade 1 and 100..199 giving grade 2, a value of 100 returns 2. If no range
        // matches, the result is 0.
        List<table_shengwu_floor_grade> _list = GetAllData();
        List<table_shengwu_floor_grade> _gradeList = new List<table_shengwu_floor_grade>();
        int _grade = 0;
        if (_list.Count > 0)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].shengwu_id == holyID && _list[i].pro_type == propType)
                {
                    _gradeList.Add(_list[i]);
                }
            }
        }

        if (_gradeList.Count > 0)
        {
            for (int j = 0; j < _gradeList.Count; j++)
            {
                // Both bounds are inclusive. If ranges overlap, the first match in enumeration
                // order wins.
                if (_gradeList[j].min_value <= value && _gradeList[j].max_value >= value)
                {
                    _grade = _gradeList[j].grade;
                    break;
                }
            }
        }

        return _grade;
    }
}
