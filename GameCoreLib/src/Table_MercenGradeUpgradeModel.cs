using System;

/// <summary>
/// 表格描述:佣兵前进本
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class Table_MercenGradeUpgradeModel : HKDataModelInterface
{
    /// <summary>
    /// 级数(服务器数据表)
    /// 表格原始列名:grade
    /// </summary>
    public int grade;

    /// <summary>
    /// 消耗灵魂石数量
    /// 表格原始列名:stone
    /// </summary>
    public int stone;

    /// <summary>
    /// 额外获得元素点数量
    /// 表格原始列名:add_skill_point
    /// </summary>
    public int add_skill_point;

    /// <summary>
    /// 额外随机加权
    /// 表格原始列名:random_odds
    /// </summary>
    public int random_odds;

    /// <summary>
    ///重写CompatibleLocalFiled并映射Inspector视图显示字段和批量导出字段
    ///csv数据表格字段与Inpspector面板显示字段进行兼容检查，针对性的显示和导出有效数据	
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		// Returns false for every field name and value, so no column of this row is reported as
		// compatible.
		return false;
	}
}
