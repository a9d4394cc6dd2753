/*
 * Holds one instance_config row and turns its packed string fields into lists. GetRewardList and
 * GetFirstRewardList each rebuild a reused list on every call, keeping only entries that fit the
 * current hero's occupation. GetRandomRewardBoxId builds a cumulative weight list from box_ids
 * once and rolls against it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
[Serializable]
public class table_instance_config : HKDataModelInterface
{
    public int id;

    //背景图片
    public string bg_pic;

    //地图名
    public string map_resource;

    //场景名
    public string scene_name;
    public string scene_name_i18n;

    //副本名
    public string title;
    public string title_i18n;

    //副本描述
    public string instance_desc;
    public string instance_desc_i18n;

    //副本所属类型
    public int instance_model_id;

    //队伍类型
    public byte team_type;

    //最短维持
    public int maintain_minute;

    //战力推荐
    public int gs_recommend;

    //奖励金币
    public int add_gold;

    //奖励钻石
    public int add_diamond;

    //奖励经验
    public int add_exp;

    //物品奖励
    public string add_goods;

    //随机物品出现几率
    public int random_goods_mobs;
    public int random_goods_elite;
    public int random_goods_boss;
    public int random_goods_box;
    public int random_goods_sceneitem;

    //掉落物品个数
    public int monster_count_mobs;
    public int monster_count_elite;
    public int monster_count_boss;
    public int monster_count_box;
    public int monster_count_sceneitem;
    //最少时间
    public int least_time;

    //指明怪物主属性
    public int element;

    /// <summary>
    /// Weighted box entries written as boxId#weight#occupation and joined by '&amp;', read by
    /// GetRandomRewardBoxId.
    /// </summary>
    public string box_ids;

	/// <summary>
	/// Ids joined by '#', parsed by GetTuiJianMercenIdList.
	/// </summary>
	public string mercen_id;

    public string hp_drop_param;

    //首次通关奖励
    public string add_goods_first;

    /// <summary>
    /// Gets and sets the backing list for the first-clear rewards.
    /// </summary>
    public List<KeyValuePair<int, int>> Local_add_goods_first
    {
        get { return local_add_goods_first; }
        set { local_add_goods_first = value; }
    }

    [NonSerialized]
    private List<KeyValuePair<int, int>> local_add_goods_first = new List<KeyValuePair<int, int>>();

    [NonSerialized]
    private List<KeyValuePair<int, int>> local_add_goods = new List<KeyValuePair<int, int>>();

    /// <summary>
    /// Only the first GetRandomRewardBoxId call that finds this list empty fills it, so it keeps
    /// the hero occupation from that call.
    /// </summary>
    [NonSerialized]
    private List<KeyValuePair<int, int>> local_box_ids = new List<KeyValuePair<int, int>>();

    public List<KeyValuePair<int, int>> Local_add_goods
    {
        get { return local_add_goods; }
        set { local_add_goods = value; }
    }

    /// <summary>
    /// Parses add_goods as itemId|count pairs joined by '#'. For example, "1001|2#1002|5" gives
    /// (1001,2) and (1002,5). Pairs without exactly two parts and ids missing from the item table
    /// are skipped. An item is kept when its occupation_limit is -1 or matches the hero's
    /// occupation.
    /// </summary>
    public List<KeyValuePair<int, int>> GetRewardList()
    {
        // The same list object is cleared and returned on each call, so a list a caller kept from
        // an earlier call changes when this runs again.
        Local_add_goods.Clear();
        var add_goods = this.add_goods;
        if (!string.IsNullOrEmpty(add_goods))
        {
            var str1 = add_goods.Split('#');

            foreach (var t1 in str1)
            {
                var str2 = t1.Split('|');
                if (2 != str2.Length)
                {
                    continue;
                }

                var itemId = int.Parse(str2[0]);
                var num = int.Parse(str2[1]);

                var heroOccupation = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
                var itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(itemId);
                if (null == itemModel)
                {
                    continue;
                }

                if (itemModel.occupation_limit == -1 || itemModel.occupation_limit == heroOccupation)
                {
                    KeyValuePair<int, int> newPair = new KeyValuePair<int, int>(itemId, num);
                    Local_add_goods.Add(newPair);
                }
            }
        }

        return Local_add_goods;
    }

    /// <summary>
    /// Parses add_goods_first as itemId#count#occupation triples joined by '&amp;', filtering on
    /// each triple's own occupation. With hero occupation 3, "1001#2#-1&amp;1002#1#3&amp;1003#1#4"
    /// keeps (1001,2) and (1002,1).
    /// </summary>
    public List<KeyValuePair<int, int>> GetFirstRewardList()
    {
        Local_add_goods_first.Clear();
        var add_goods = this.add_goods_first;
        if (!string.IsNullOrEmpty(add_goods))
        {
            var str1 = add_goods.Split('&');

            foreach (var t1 in str1)
            {
                var str2 = t1.Split('#');
                if (3 != str2.Length)
                {
                    continue;
                }

                var itemId = int.Parse(str2[0]);
                var num = int.Parse(str2[1]);
                var occupation = int.Parse(str2[2]);

                var heroOccupation = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
                if (occupation == -1 || occupation == heroOccupation)
                {
                    KeyValuePair<int, int> newPair = new KeyValuePair<int, int>(itemId, num);
                    Local_add_goods_first.Add(newPair);
                }
            }
        }

        return Local_add_goods_first;
    }

    /// <summary>
    /// Returns a box id picked by weight, or -1 when no entry fits the hero's occupation. After the
    /// first non-empty build, later changes to box_ids or to the occupation are not seen.
    /// </summary>
    public int GetRandomRewardBoxId()
    {
        if (local_box_ids.Count == 0)
        {
            string[] ids = box_ids.Split('&');
            var onwerOccupation = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
                        
            for (int i = 0; i < ids.Length; i++)
            {
                string[] data = ids[i].Split('#');
                if (data.Length != 3)
                {
                    continue;
                }

                int occuption = int.Parse(data[2]);
                if (occuption != onwerOccupation && occuption != -1)
                {
                    continue;
                }

                // Each stored Value is the running total of weights so far, so the list stays
                // ascending.
                int maxPercent = 0;
                if (local_box_ids.Count > 0)
                {
                    maxPercent = local_box_ids[local_box_ids.Count - 1].Value;
                }

                int boxId = int.Parse(data[0]);
                int percent = int.Parse(data[1]);
                // For example, "5#30#-1&6#70#-1" becomes (5,30) and (6,100). An entry with weight
                // 0 repeats the previous total and can never be picked.
                KeyValuePair<int, int> newPair = new KeyValuePair<int, int>(boxId, percent + maxPercent);
                local_box_ids.Add(newPair);
            }

        }

        int result = -1;
        if (local_box_ids.Count == 0)
        {
            return result;
        }
        // With totals 30 and 100, a roll of 29 picks box 5 and a roll of 30 picks box 6, which
        // gives chances of 30 and 70 in 100. If every weight is 0, no total beats the roll and -1
        // is returned.
        int max = local_box_ids[local_box_ids.Count - 1].Value;
        // Range with int arguments excludes its upper bound, so the roll runs from 0 up to the
        // total exclusive.
        int randomNum = UnityEngine.Random.Range(0, max);
        // Picks the first box whose running total is above the roll.
        for (int i = 0; i < local_box_ids.Count; i++)
        {
            int percent = local_box_ids[i].Value;
            if (percent > randomNum)
            {
                result = local_box_ids[i].Key;
                break;
            }
        }

        return result;
    }

	/// <summary>
	/// Turns mercen_id such as "301#302" into [301, 302]. It returns a new list each time, empty
	/// when mercen_id is null or empty.
	/// </summary>
	public List<int> GetTuiJianMercenIdList()
	{
		List<int> _list = new List<int>();

		if (string.IsNullOrEmpty(this.mercen_id))
		{
			return _list;
		}

		string[] _strs = this.mercen_id.Split('#');
		for(int _index =0; _index < _strs.Length; _index++)
		{
			int _mercenid = int.Parse(_strs[_index]);
			_list.Add(_mercenid);
		}
		return _list;
	}

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
