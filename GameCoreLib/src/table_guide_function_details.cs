using System;
using XLua;
using UnityEngine;

/// <summary>
/// One row of guide_function_details. positionVector3 is not a table column;
/// HKGuideFunctionDetailsDataManager.AnalysisPosition derives it from position.
/// </summary>
[Serializable]
public class table_guide_function_details : HKDataModelInterface
{
    public table_guide_function_details() : base() {}

    /// <summary>
    ///功能详情编号
    ///数据类型::mediumint(9)
    /// </summary>
    public int id = default(int);

    /// <summary>
    ///功能类型
    ///数据类型:mediumint(9)
    /// </summary>
    public int type = default(int);

    /// <summary>
    ///功能名称
    ///数据类型:mediumtext
    /// </summary>
    public string name = default(System.String);
    public string name_i18n = default(System.String);

    /// <summary>
    ///功能简要描述
    ///数据类型:mediumtext
    /// </summary>
    public string desc = default(System.String);
    public string desc_i18n = default(System.String);

    /// <summary>
    ///推荐星级
    ///数据类型:mediumint(9)
    /// </summary>
    public int recommend_star = default(int);

    /// <summary>
    ///等级限制
    ///数据类型:mediumint(9)
    /// </summary>
    public int level_limit = default(int);

    /// <summary>
    ///开放时间限制
    ///数据类型:mediumblob
    /// </summary>
    public string time_limit = default(System.String);
    public string time_limit_i18n = default(System.String);

    /// <summary>
    ///缩略图
    ///数据类型:mediumtext
    /// </summary>
    public string icon = default(System.String);

    /// <summary>
    ///相关指引员
    ///数据类型:mediumint(9)
    /// </summary>
    public int npc_id = default(int);

    /// <summary>
    ///对应阵地ID
    ///数据类型:mediumint(9)
    /// </summary>
    public int layer_id = default(int);

    /// <summary>
    ///对应唤起菜单ID
    ///数据类型:mediumint(9)
    /// </summary>
    public int layer_menu_id = default(int);

    /// <summary>
    ///箭头挂载位置
    ///数据类型:longtext
    /// </summary>
    public string position = default(System.String);

    /// <summary>
    ///推荐等级
    ///数据类型:mediumint(9)
    /// </summary>
    public int recommend_type = default(int);

    /// <summary>
    ///参与人数
    ///数据类型:mediumint(9)
    /// </summary>
    public int join_num = default(int);

    /// <summary>
    ///使用说明
    ///数据类型:mediumtext
    /// </summary>
    public string use_desc = default(System.String);
    public string use_desc_i18n = default(System.String);

    /// <summary>
    /// Stays the zero vector when position is empty or does not have exactly three parts.
    /// </summary>
    private Vector3 _positionVector3;

    public Vector3 positionVector3
    {
        get
        {
            return _positionVector3;
        }
        set
        {
            _positionVector3 = value;
        }
    }

    /// <summary>
    /// Always returns false, whatever field name or value is passed.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        var _ret = false;

        return _ret;
    }
}
