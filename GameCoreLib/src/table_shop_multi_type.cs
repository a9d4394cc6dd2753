using System;

/// <summary>
/// 商店表:一行一个商店，id为HKMallDefine.MallType
/// </summary>
[Serializable]
public class table_shop_multi_type : HKDataModelInterface
{
    public int id;
    /// <summary>
    /// 商店所属的功能模块
    /// </summary>
    public int model_open_id;
    /// <summary>
    /// 商店使用的货币(HKTreaSureDefine.TreaSureType)
    /// </summary>
    public int treasure_icon_id;
    /// <summary>
    /// 货币达到这个数量时显示红点
    /// </summary>
    public int red_point_rule;
    /// <summary>
    /// 介绍文字id
    /// </summary>
    public int model_desc_id;
    /// <summary>
    /// 刷新消耗的道具
    /// </summary>
    public int refresh_need_itemid;
    public string client_refresh_str_i18n;
    /// <summary>
    /// 商店界面展示的模型
    /// </summary>
    public string avatarId;
    public string ui_postion;
    public string ui_angle;
    public float ui_scale;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
