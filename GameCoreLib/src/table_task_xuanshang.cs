/*
 * Holds one task_xuanshang row and turns its model strings into values for the hero's current
 * occupation, read from HKSpriteManager. Position and scale entries carry an occupation in their
 * last '#' part, and the first entry matching that occupation or -1 is used; the angle carries
 * none. Rewards and local_add_goods start empty and are filled by HKTaskXuanShangManager while
 * loading.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Globalization;

[Serializable]
public class table_task_xuanshang : HKDataModelInterface
{
    //id
    public int id;
    //所属章节id
    public int chapter_id;
    //所属章节描述
    public string chapter_desc;
    //所属章节描述国际化文本
    public string chapter_desc_i18n;
    //章节奖励描述
    public string chapter_reward_desc;
    //章节奖励描述国际化文本
    public string chapter_reward_desc_i18n;
    //章节界面底部描述
    public string chapter_bottom_desc;
    //章节界面底部描述国际化文本
    public string chapter_bottom_desc_i18n;
    //章节奖励的模型
    public string chapter_reward_model;
    //目标名称
    public string target_name;
    //目标名称国际化文本
    public string target_name_i18n;
    //目标类型
    public int target_type;
    //目标值
    public string target_value;
    //奖励内容#id,数量,占把需求id(策划需求ToOrigin)
    public string reward;
    /// <summary>
    /// Rebuilt from reward by the manager's GetRewardByData as RewardItem entries that carry count
    /// and occ.
    /// </summary>
    private List<RewardItem> rewards = new List<RewardItem>();
    public List<RewardItem> Rewards
    {
        get { return rewards; }
        set { rewards = value; }
    }

    //炫耀 - 界面模型类型：1.FashionShowPanel 2.FashionShowPanel2 3 HKItemUnite
    public int model_type;
    //炫耀 - 模型位置
    public string model_position;
    //炫耀 - 模型缩放
    public string model_scale;
    //炫耀 - 模型角度
    public string model_angle;

    /// <summary>
    /// model_position holds "x#y#z#occ" entries joined by '&amp;'. The first entry for the hero's
    /// occupation or -1 wins. Returns the zero vector if none match. Parsing uses the invariant
    /// culture.
    /// </summary>
    public Vector3 GetModelPosition()
    {
        int _curOcc = HKSpriteManager.GetInstance().Hero.Data.occupation;

        Vector3 result = Vector3.zero;
        string[] positions = model_position.Split('&');
        foreach (string p in positions)
        {
            string[] ps = p.Split('#');
            // Entries without four '#' parts are skipped; for "1#2#3#-1" the result is (1, 2, 3).
            if (ps.Length == 4)
            {
                int _occ = int.Parse(ps[3]);
                if (_occ == -1 || _occ == _curOcc)
                {
                    float _p1 = float.Parse(ps[0], CultureInfo.InvariantCulture);
                    float _p2 = float.Parse(ps[1], CultureInfo.InvariantCulture);
                    float _p3 = float.Parse(ps[2], CultureInfo.InvariantCulture);
                    result = new Vector3(_p1, _p2, _p3);
                    break;
                }
            }
        }
        return result;
    }

    public Vector3 GetModelAngle()
    {
        Vector3 result = Vector3.zero;
        // model_angle is one x#y#z triple with no occupation; "0#180#0" gives (0, 180, 0), and any
        // other part count gives the zero vector.
        string[] angles = model_angle.Split('#');
        if (angles.Length == 3)
        {
            float _a1 = float.Parse(angles[0], CultureInfo.InvariantCulture);
            float _a2 = float.Parse(angles[1], CultureInfo.InvariantCulture);
            float _a3 = float.Parse(angles[2], CultureInfo.InvariantCulture);
            result = new Vector3(_a1, _a2, _a3);
        }
        return result;
    }

    public int GetModelScale()
    {
        int result = 0;
        int _curOcc = HKSpriteManager.GetInstance().Hero.Data.occupation;

        // model_scale holds scale#occ entries joined by '&'; for "2#100&1#-1", a hero of
        // occupation 100 gets 2 and any other gets 1. The scale is an integer, and 0 means no
        // entry matched.
        string[] scales = model_scale.Split('&');
        foreach (string scale in scales)
        {
            string[] items = scale.Split('#');
            if (items.Length == 2)
            {
                int _occ = int.Parse(items[1]);
                if (_occ == -1 || _curOcc == _occ)
                {
                    result = int.Parse(items[0]);
                    break;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Marked NonSerialized, so it is left out when the row is serialized; the manager's
    /// AnalysisData clears and refills it, mapping occupation to (item id, count) pairs.
    /// </summary>
    [NonSerialized]
    private Dictionary<int, List<KeyValuePair<int, int>>> _local_add_goods = new Dictionary<int, List<KeyValuePair<int, int>>>();

    public Dictionary<int, List<KeyValuePair<int, int>>> local_add_goods
    {
        get { return _local_add_goods; }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
