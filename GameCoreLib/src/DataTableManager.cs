using UnityEngine;
using System;

/// <summary>
/// 数据表的特性类
/// 每个数据管理者只能声明一个DataManager属性
/// </summary>
public class DataManagerAttribute : Attribute
{
    // Table names of the instance managers; each loads the rows of table_<name>.
    public const string Instance_Model = "instance_model";
    public const string Instance_Stars = "instance_stars";
    public const string Instance_Stars_Box = "instance_stars_box";

    public string tableName = string.Empty; //数据表名称
    public string tableTypeName = string.Empty; //数据表所在类名（通过反射得到表数据对应的数据结构类）
    public DataManagerAttribute(string _tableName, string _tableTypeName = null)
    {
        tableName = _tableName;
        // By default "hero" maps to "table_hero". A non-empty second argument overrides this.
        tableTypeName = string.Format("table_{0}", _tableName);
        if (!string.IsNullOrEmpty(_tableTypeName))
        {
            tableTypeName = _tableTypeName;
        }
    }
}

/// <summary>
/// 数据表的特性类
/// 用于数据表中某些字段从其他表中继承过来的数据处理
/// </summary>
public class DataExtendParentAttribute : Attribute { }
