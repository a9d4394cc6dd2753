using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// 表格描述:冲榜展示
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_server_open_rank : HKDataModelInterface
{
    /// <summary>
    /// id(服务器数据表)
    /// 表格原始列名:id
    /// </summary>
    public int id;

    /// <summary>
    /// 类型（0:等级1.关卡）(服务器数据表)
    /// 表格原始列名:type_rank
    /// </summary>
    public Byte type_rank;

    /// <summary>
    /// 详细名称国际化(服务器数据表)
    /// 表格原始列名:name_i18n
    /// </summary>
    public string name_i18n;

    /// <summary>
    /// 排行达标上限（0：表示无上限）(服务器数据表)
    /// 表格原始列名:reward_limit_value
    /// </summary>
    public int reward_limit_value;

    /// <summary>
    /// 职业缩放值
    /// 表格原始列名:model_scale
    /// </summary>
    public string model_scale;

    /// <summary>
    /// 模型检视界面坐标
    /// 表格原始列名:model_position
    /// </summary>
    public string model_position;

    /// <summary>
    /// 模型角度
    /// 表格原始列名:model_angle
    /// </summary>
    public string model_angle;

    /// <summary>
    /// 头像图纸
    /// 表格原始列名:avatar
    /// </summary>
    public string avatar;

    /// <summary>
    /// id排序
    /// 表格原始列名:order_id
    /// </summary>
    public int order_id;

    /// <summary>
    /// 模型id
    /// 表格原始列名:model_id
    /// </summary>
    public int model_id;

    /// <summary>
    /// 类型描述国际化
    /// 表格原始列名:type_desc_i18n
    /// </summary>
    public string type_desc_i18n;

    /// <summary>
    /// 站位类型
    /// 表格原始列名:is_prefab
    /// </summary>
    public Byte is_prefab;

    /// <summary>
    /// 图标路径
    /// 表格原始列名:icon
    /// </summary>
    public string icon;

    /// <summary>
    /// 模型特效
    /// 表格原始列名:model_effect
    /// </summary>
    public Byte model_effect;

    /// <summary>
    /// Entries are "scale#occupation" joined by '&amp;'. The first entry whose occupation matches
    /// the current hero, or is -1, wins. For example, "1.2#0&amp;0.8#-1" gives 1.2 for occupation 0
    /// and 0.8 for any other. Returns 0 when nothing matches.
    /// </summary>
    public float GetModelScale()
    {
        var hero_id =HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        var value = model_scale;
        // A null string throws here. Entries with the wrong number of parts are skipped, but a
        // malformed number throws from Parse. float.Parse uses the invariant culture's decimal
        // separator.
        var param = value.Split('&');
        foreach (var item in param)
        {
            var infos = item.Split('#');
            if (infos.Length == 2)
            {
                var id = int.Parse(infos[1]);
                if (hero_id == id || id == -1)
                {
                    return float.Parse(infos[0], CultureInfo.InvariantCulture);
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Entries are "x#y#z#occupation" joined by '&amp;', and the first match or -1 wins. For
    /// example, "0#1.5#2#-1" gives (0, 1.5, 2) for any hero. Returns Vector3.zero when nothing
    /// matches.
    /// </summary>
    public Vector3 GetModelPosition()
    {
        var hero_id = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        var value = model_position;
        var param = value.Split('&');
        foreach (var item in param)
        {
            var infos = item.Split('#');
            if (infos.Length == 4)
            {
                var id = int.Parse(infos[3]);
                if (hero_id == id || id == -1)
                {
                    return new Vector3(
                        float.Parse(infos[0], CultureInfo.InvariantCulture), float.Parse(infos[1], CultureInfo.InvariantCulture), float.Parse(infos[2], CultureInfo.InvariantCulture));
                }
            }
        }
        return Vector3.zero;
    }

    /// <summary>
    /// Same "x#y#z#occupation" format and matching as the position. Returns Vector3.zero when
    /// nothing matches.
    /// </summary>
    public Vector3 GetModelAngle()
    {
        var hero_id = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        var value = model_angle;
        var param = value.Split('&');
        foreach (var item in param)
        {
            var infos = item.Split('#');
            if (infos.Length == 4)
            {
                var id = int.Parse(infos[3]);
                if (hero_id == id || id == -1)
                {
                    return new Vector3(
                        float.Parse(infos[0], CultureInfo.InvariantCulture), float.Parse(infos[1], CultureInfo.InvariantCulture), float.Parse(infos[2], CultureInfo.InvariantCulture));
                }
            }
        }
        return Vector3.zero;
    }

    /// <summary>
    /// Entries are "name#occupation" joined by '&amp;', and the first match or -1 wins. Returns an
    /// empty string when nothing matches.
    /// </summary>
    public string GetAvatarName()
    {
        var hero_id = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        var value = avatar;
        var param = value.Split('&');
        foreach (var item in param)
        {
            var infos = item.Split('#');
            if (infos.Length == 2)
            {
                var id = int.Parse(infos[1]);
                if (hero_id == id || id == -1)
                {
                    return infos[0];
                }
            }
        }
        return string.Empty;
    } 

    /// <summary>
    ///重写CompatibleLocalFiled并映射Inspector视图显示字段和批量导出字段
    ///csv数据表格字段与Inpspector面板显示字段进行兼容检查，针对性的显示和导出有效数据	
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		return false;
	}
}
