/*
 * A rank reward row that parses its reward_rank string into item lists per occupation on first
 * use. It then returns the list for the current hero's occupation. The local_add_goods getter runs
 * AnalysisData whenever its cache is empty. GetRewardItemList reads through that getter, using the
 * occupation of HKSpriteManager's hero.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 表格描述:排行奖励配置
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_server_open_rank_reward : HKDataModelInterface
{
    /// <summary>
    /// id(服务器数据表)
    /// 表格原始列名:id
    /// </summary>
    public int id;

    /// <summary>
    /// 排名小值(服务器数据表)
    /// 表格原始列名:rank_min
    /// </summary>
    public Byte rank_min;

    /// <summary>
    /// 排名大值(服务器数据表)
    /// 表格原始列名:rank_max
    /// </summary>
    public Byte rank_max;

    /// <summary>
    /// 奖励配置(服务器数据表)
    /// 表格原始列名:reward_rank
    /// </summary>
    public string reward_rank;

    /// <summary>
    /// 排名id(服务器数据表)
    /// 表格原始列名:activity_rank_id
    /// </summary>
    public int activity_rank_id;

    /// <summary>
    /// This runtime cache is excluded from serialization. It maps an occupation id to the number
    /// pairs parsed from reward_rank.
    /// </summary>
    [NonSerialized]
    private Dictionary<int, List<KeyValuePair<int, int>>> _local_add_goods = new Dictionary<int, List<KeyValuePair<int, int>>>();

    public Dictionary<int, List<KeyValuePair<int, int>>> local_add_goods
    {
        get
        {
            // Parsing is triggered by an empty cache. A row with an empty reward_rank therefore
            // stays empty and is parsed again on every access.
            if (_local_add_goods.Count == 0)
            {
                AnalysisData();
            }
            return _local_add_goods;
        }
    }

    public List<KeyValuePair<int, int>> GetRewardItemList()
    {
        var hero_id = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        List<KeyValuePair<int, int>> Items = null;
        // An occupation with no entry leaves Items null, so the method returns null rather than an
        // empty list.
        if (local_add_goods.TryGetValue(hero_id, out Items))
        {
        }

        return Items;
    }

    void AnalysisData()
    {
        // The cache is cleared first so that parsing again does not append to old entries.
        _local_add_goods.Clear();
        var rewardInfos = reward_rank;
        if (string.IsNullOrEmpty(rewardInfos))
        {
            return;
        }
        // Entries are split by '&', and each entry has the form 'a#b#occupation'. For example,
        // '5#10#-1&7#2#100' gives (5,10) to occupations 0, 100 and 101, and also gives (7,2) to
        // 100. An entry with fewer than three parts, or with a part that is not a number, throws.
        var rewards = rewardInfos.Split('&');
        foreach (var reward in rewards)
        {
            var rewardItem = reward.Split('#');
            var hero_id = int.Parse(rewardItem[2]);
            var itemF = new KeyValuePair<int, int>(int.Parse(rewardItem[0]), int.Parse(rewardItem[1]));
            if (hero_id == -1)
            {
                // An occupation of -1 copies the pair to each id in this fixed list.
                List<int> all_hero = new List<int> { 0,100,101};
                for (int i = 0; i < all_hero.Count; i++)
                {
                    List<KeyValuePair<int, int>> reward_s;
                    // Each id's list is created on first use, so the pairs build up in the order
                    // they appear in the string.
                    if (!_local_add_goods.TryGetValue(all_hero[i], out reward_s))
                    {
                        reward_s = new List<KeyValuePair<int, int>>();
                        _local_add_goods.Add(all_hero[i], reward_s);
                    }
                    reward_s.Add(itemF);
                }
            }
            else
            {
                List<KeyValuePair<int, int>> reward_s;
                if (_local_add_goods.TryGetValue(hero_id, out reward_s))
                {
                    reward_s.Add(itemF);
                }
                else
                {
                    reward_s = new List<KeyValuePair<int, int>>();
                    reward_s.Add(itemF);
                    _local_add_goods.Add(hero_id, reward_s);
                }
            }
        }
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
