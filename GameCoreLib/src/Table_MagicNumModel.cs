using System;

/// <summary>
/// 表格描述:图鉴属性数量限制
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class Table_MagicNumModel : HKDataModelInterface
{
	/// <summary>
	/// 级数(服务器数据表)
	/// 表格原始列名:reincarnation
	/// </summary>
	public int grade;

    /// <summary>
    /// 属性数量限制
    /// 表格原始列名:num
    /// </summary>
    public int property_num;

    /// <summary>
    ///重写CompatibleLocalFiled并映射Inspector视图显示字段和批量导出字段
    ///csv数据表格字段与Inpspector面板显示字段进行兼容检查，针对性的显示和导出有效数据	
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		// Returns false for every field, so no column of this row is reported as compatible.
		return false;
	}
}
