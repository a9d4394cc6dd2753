/*
 * Loads the juewei rank table into a dictionary keyed by level and offers lookups of a rank row,
 * icon or name by level. While loading, each kept row's "type#value|type#value" property string is
 * flattened into PropertiesList. The highest level seen is handed to HKPeeragDataManager as
 * MaxLevel, so this load must run before that value is read.
 */
using System.Collections.Generic;
using LitJson;
using System;

/// <summary>
/// 爵位数据管理器  新
/// </summary>
[DataManager("juewei")]
public class HKJueweiNewManager : DataBaseManager<HKJueweiNewManager, table_juewei_new>
{
    public Dictionary<int, table_juewei_new> jueweiNewData = new Dictionary<int, table_juewei_new>();

    /// <summary>
    /// 解析数据
    /// </summary>
    /// <param name="_tableName"></param>
    /// <param name="_typeFullName"></param>
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        int _maxlevel = 0;
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_juewei_new temp = rawDatas[i];
            // The first row for a level wins; a later duplicate is neither parsed nor counted
            // toward the maximum.
            if (!jueweiNewData.ContainsKey(temp.level))
            {
                this.PauseProperty(ref temp);
                jueweiNewData.Add(temp.level, temp);

                // The maximum starts at 0, so levels 1, 2 and 5 give MaxLevel 5, and an empty
                // table gives 0.
                if (_maxlevel < temp.level)
                {
                    _maxlevel = temp.level;
                }
            }
        }

        // 设置爵位数量
        HKPeeragDataManager.GetInstance().MaxLevel = _maxlevel;
    }

    /// <summary>
    /// 根据爵位类型id获取数据
    /// </summary>
    /// <param name="_level"></param>
    /// <returns></returns>
    public table_juewei_new GetJueweiNewByLevel(int _level)
    {
        table_juewei_new _data = null;
        if (jueweiNewData.TryGetValue(_level, out _data))
        {
            return _data;
        }

        // An unknown level yields null, which the icon and name helpers turn into an empty string.
        return null;
    }

    /// <summary>
    /// 根据爵位类型id获取图标
    /// </summary>
    /// <param name="_level"></param>
    /// <returns></returns>
    public string GetJueweiIconByLevel(int _level)
    {
        table_juewei_new _data = this.GetJueweiNewByLevel(_level);
        if (_data != null)
        {
            return _data.icon;
        }

        return string.Empty;
    }

    /// <summary>
    /// 根据爵位类型id获取名称
    /// </summary>
    /// <param name="_level"></param>
    /// <returns></returns>
    public string GetJueweiNameByLevel(int _level)
    {
        table_juewei_new _data = this.GetJueweiNewByLevel(_level);
        if (_data != null)
        {
            return _data.name_i18n;
        }

        return string.Empty;
    }

    /// <summary>
    /// 解析属性
    /// </summary>
    /// <param name="_model"></param>
    private void PauseProperty(ref table_juewei_new _model)
    {
        // A null or empty property string leaves PropertiesList empty.
        if (string.IsNullOrEmpty(_model.propertys))
        {
            return;
        }

        // Pairs are stored flat, type then value: "3#100|5#20" gives [3, 100, 5, 20], so readers
        // step through the list two at a time.
        string[] allProperty = _model.propertys.Split('|');
        foreach (string property in allProperty)
        {
            if (!string.IsNullOrEmpty(property))
            {
                string[] infos = property.Split('#');
                // Segments that do not split into exactly two parts, such as "3" or "3#1#2", are
                // dropped. Non-numeric text makes int.Parse throw.
                if (infos.Length == 2)
                {
                    _model.PropertiesList.Add(int.Parse(infos[0]));
                    _model.PropertiesList.Add(int.Parse(infos[1]));
                }
            }
        }
    }
}
