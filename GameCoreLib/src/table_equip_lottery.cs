using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 表格描述:装备抽奖表
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_equip_lottery : HKDataModelInterface
{
    /// <summary>
    /// 编号
    /// </summary>
    public int id;

    /// <summary>
    /// 抽奖类型 (HKDestinyDefine lottery types)
    /// </summary>
    public int lottery_type;

    /// <summary>
    /// 奖励, "itemId#num#occ" joined by '&amp;'
    /// </summary>
    public string items_lottery;

    /// <summary>
    /// 展示道具及数量; HKEquipLotteryNewManager overwrites them for the hero's occupation.
    /// </summary>
    public int item_id;
    public int item_num;

    /// <summary>
    /// 1 when shown in the chest
    /// </summary>
    public int is_box_show;

    /// <summary>
    /// 是否展示
    /// </summary>
    public int is_show;

    /// <summary>
    /// 模型位置, per occupation "x#y#z|x#y#z|..." in occupation order
    /// </summary>
    public string ui_postion;

    /// <summary>
    /// 模型缩放, per occupation "s|s|..." in occupation order
    /// </summary>
    public string ui_scale;

    [NonSerialized]
    public List<RewardItem> Rewards = new List<RewardItem>();

    /// <summary>
    /// 模型位置 and 缩放 keyed by occupation (1 for the first part), filled by parseParam.
    /// </summary>
    [NonSerialized]
    public Dictionary<int, Vector3> UI_postionDic = new Dictionary<int, Vector3>();
    [NonSerialized]
    public Dictionary<int, float> UI_Scale = new Dictionary<int, float>();

    /// <summary>
    /// Splits ui_postion and ui_scale into the per-occupation dictionaries; a part that is not a
    /// number is skipped.
    /// </summary>
    public void parseParam()
    {
        UI_postionDic.Clear();
        UI_Scale.Clear();
        if (!string.IsNullOrEmpty(ui_postion))
        {
            string[] parts = ui_postion.Split('|');
            for (int i = 0; i < parts.Length; i++)
            {
                UI_postionDic[i + 1] = CommonTools.parseParamVector3(parts[i], '#');
            }
        }
        if (!string.IsNullOrEmpty(ui_scale))
        {
            string[] parts = ui_scale.Split('|');
            for (int i = 0; i < parts.Length; i++)
            {
                float scale;
                if (float.TryParse(parts[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out scale))
                {
                    UI_Scale[i + 1] = scale;
                }
            }
        }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
