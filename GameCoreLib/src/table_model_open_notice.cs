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
    /// 名称图标
    /// </summary>
    public string icon_name;

    /// <summary>
    /// 展示类型: 0 picture, 1 model, 2 fashion, 3 deity weapon
    /// </summary>
    public int avatar_type;

    /// <summary>
    /// 模型, '&'-separated by occupation
    /// </summary>
    public string avatar;

    // Preview placement, "x,y,z" (column names are a guess).
    public string model_pos;

    public string model_rot;

    public float model_scale = 1f;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
