using System;

/// <summary>
/// 表格描述:功能预告模型表
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_model_open_notice : HKDataModelInterface
{
    /// <summary>
    /// 编号
    /// </summary>
    public int id;

    /// <summary>
    /// 模型, '&'-separated by occupation
    /// </summary>
    public string avatar;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
