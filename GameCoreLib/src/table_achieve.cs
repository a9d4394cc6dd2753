using System;

/// <summary>
/// 表格描述:成就
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_achieve : HKDataModelInterface
{
    /// <summary>
    /// id(服务器数据表)
    /// 表格原始列名:id
    /// </summary>
    public int id;

    /// <summary>
    /// 成就名称代号(服务器数据表)
    /// 表格原始列名:name
    /// </summary>
    public string name;

    /// <summary>
    /// 成就名称汉字(服务器数据表)
    /// 表格原始列名:name_i18n
    /// </summary>
    public string name_i18n;

    /// <summary>
    /// 描述(服务器数据表)
    /// 表格原始列名:description
    /// </summary>
    public string description;

    /// <summary>
    /// 国际化描述(服务器数据表)
    /// 表格原始列名:description_i18n
    /// </summary>
    public string description_i18n;
    
    /// <summary>
    /// 成就奖励道具id(服务器数据表)
    /// 表格原始列名:icon
    /// </summary>
    public string icon;

    /// <summary>
    /// 成就类型(服务器数据表)
    /// 表格原始列名:type
    /// </summary>
    public int type;

    /// <summary>
    /// 成就类型得分icon (服务器数据表)
    /// 表格原始列名:type_icon
    /// </summary>
    public string type_icon;

    /// <summary>
    /// 子类型(服务器数据表)
    /// 表格原始列名:sub_type
    /// </summary>
    public int sub_type;

    /// <summary>
    /// 完成条件(服务器数据表)
    /// 表格原始列名:condition_value
    /// </summary>
    public string condition_value;

    /// <summary>
    /// 奖励钻石数量(服务器数据表)
    /// 表格原始列名:reward_diamond
    /// </summary>
    public int reward_diamond;

    /// <summary>
    /// 绑定钻石奖励(服务器数据表)
    /// 表格原始列名:reward_diamond_bind
    /// </summary>
    public int reward_diamond_bind;

    /// <summary>
    /// 称谓id(服务器数据表)
    /// 表格原始列名:reward_title_id
    /// </summary>
    public int reward_title_id;

    /// <summary>
    /// 公会红包数量奖励(服务器数据表)
    /// 表格原始列名:reward_guild_red_id
    /// </summary>
    public int reward_guild_red_id;

    /// <summary>
    /// 成就分(服务器数据表)
    /// 表格原始列名:reward_achieve_value
    /// </summary>
    public int reward_achieve_value;

    /// <summary>
    /// 轮播间隔时间(服务器数据表)
    /// 表格原始列名:show_speed
    /// </summary>
    public int show_speed;
    
    /// <summary>
    /// 类型排序
    /// 表格原始列名:type_index
    /// </summary>
    public int type_index;
    
    /// <summary>
    /// 是否隐藏
    /// 表格原始列名:is_hide
    /// </summary>
    public int is_hide;

    /// <summary>
    ///重写CompatibleLocalFiled并映射Inspector视图显示字段和批量导出字段
    ///csv数据表格字段与Inpspector面板显示字段进行兼容检查，针对性的显示和导出有效数据	
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        // Returns false for every field, so none of this row's columns is reported as compatible
        // for Inspector display or export.
        return false;
    }
}
