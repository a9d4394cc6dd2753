using System;

/// <summary>
/// 表格描述:成就类型
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_achieve_type_params : HKDataModelInterface
{
    /// <summary>
    /// 成就类型(服务器数据表)
    /// 表格原始列名:achieve_type
    /// </summary>
    public int achieve_type;
    
    /// <summary>
    /// 成就类型汉字(服务器数据表)
    /// 表格原始列名:achieve_name
    /// </summary>
    public string achieve_name;
    
    /// <summary>
    /// 成就类型汉字(服务器数据表)
    /// 表格原始列名:achieve_name_i18n
    /// </summary>
    public string achieve_name_i18n;

    /// <summary>
    /// 成就类型图标(服务器数据表)
    /// 表格原始列名:achieve_icon
    /// </summary>
    public string achieve_icon;

    /// <summary>
    /// 成就子类型(服务器数据表)
    /// 表格原始列名:achieve_sub_types
    /// </summary>
    public string achieve_sub_types;

    /// <summary>
    /// 检查字段匹配
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        // Returns false for every field name and value, so no column of this row is reported as
        // matching.
        return false;
    }
}
