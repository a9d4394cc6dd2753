using System;

/// <summary>
/// 表格描述:装备部位洗练配置表
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_equip_postion_xilian_config : HKDataModelInterface
{
    /// <summary>
    /// 装备部位
    /// </summary>
    public int id;

    /// <summary>
    /// 洗练石
    /// </summary>
    public int need_item_id;

    /// <summary>
    /// 不锁定时消耗的洗练石
    /// </summary>
    public int nolock_stone_num;

    /// <summary>
    /// 不锁定时消耗的钻石
    /// </summary>
    public int nolock_diamond_num;

    /// <summary>
    /// 锁定一条时消耗的洗练石
    /// </summary>
    public int lock1_stone_num;

    /// <summary>
    /// 锁定一条时消耗的钻石
    /// </summary>
    public int lock1_diamond_num;

    /// <summary>
    /// 锁定两条时消耗的洗练石
    /// </summary>
    public int lock2_stone_num;

    /// <summary>
    /// 锁定两条时消耗的钻石
    /// </summary>
    public int lock2_diamond_num;

    /// <summary>
    /// 锁定三条时消耗的洗练石
    /// </summary>
    public int lock3_stone_num;

    /// <summary>
    /// 锁定三条时消耗的钻石
    /// </summary>
    public int lock3_diamond_num;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
