using System;
using System.Collections.Generic;

/// <summary>
/// 表格描述:超级特权表
/// One privilege tier. The table columns are the lower-case fields; the player's state of the tier
/// (IsActive, IsYongjiu, LastDay, HasReceived) is not a column: HKSuperTequanDataManager writes it
/// on the shared row when the server reports it. The reward, special-item and model columns are
/// parsed on first read (their column names and formats are guessed).
/// </summary>
[Serializable]
public class table_super_rights : HKDataModelInterface
{
    /// <summary>
    /// 编号Key
    /// </summary>
    public int id;

    public string name_i18n;

    /// <summary>
    /// Recharge entry that buys this tier; 0 when it is not sold.
    /// </summary>
    public int recharge_id;

    /// <summary>
    /// Fight value shown with the first reward.
    /// </summary>
    public int first_reward_gs;

    /// <summary>
    /// Title granted by the tier.
    /// </summary>
    public int TitleId;

    /// <summary>
    /// Item that marks the tier as owned for good.
    /// </summary>
    public int YongjiuItemId;

    /// <summary>
    /// First reward, "itemId#count".
    /// </summary>
    public string first_reward;

    /// <summary>
    /// Daily rewards, "itemId#count|itemId#count".
    /// </summary>
    public string day_rewards;

    /// <summary>
    /// Special rights, "icon#name#tips|icon#name#tips".
    /// </summary>
    public string special_items;

    /// <summary>
    /// Preview model as JSON of HKRechargeFirstModel; empty when the tier shows none.
    /// </summary>
    public string super_model;

    /// <summary>
    /// Fashion items the tier lends to the preview, "itemId|itemId".
    /// </summary>
    public string fashion_items;

    //=========== player state, set by HKSuperTequanDataManager ===========
    public bool IsActive;
    public bool IsYongjiu;
    public int LastDay;
    public bool HasReceived;

    private HKWealRewardItemData _firstRewardItem;
    private bool _firstRewardParsed;
    private List<HKWealRewardItemData> _dayRewardsList;
    private List<TequanSpecialItem> _specialItemList;
    private HKRechargeFirstModel _superModel;
    private bool _superModelParsed;

    /// <summary>
    /// Null when first_reward is empty or malformed.
    /// </summary>
    public HKWealRewardItemData FirstRewardItem
    {
        get
        {
            if (!_firstRewardParsed)
            {
                _firstRewardParsed = true;
                List<HKWealRewardItemData> list = ParseRewards(first_reward);
                _firstRewardItem = list.Count > 0 ? list[0] : null;
            }
            return _firstRewardItem;
        }
    }

    public List<HKWealRewardItemData> DayRewardsList
    {
        get
        {
            if (_dayRewardsList == null)
            {
                _dayRewardsList = ParseRewards(day_rewards);
            }
            return _dayRewardsList;
        }
    }

    public List<TequanSpecialItem> SpecialItemList
    {
        get
        {
            if (_specialItemList == null)
            {
                _specialItemList = new List<TequanSpecialItem>();
                if (!string.IsNullOrEmpty(special_items))
                {
                    string[] groups = special_items.Split('|');
                    for (int i = 0; i < groups.Length; i++)
                    {
                        string[] parts = groups[i].Split('#');
                        if (parts.Length < 3)
                        {
                            continue;
                        }
                        TequanSpecialItem item = new TequanSpecialItem();
                        item.specialIcon = parts[0];
                        item.specialName = parts[1];
                        item.specialTips = parts[2];
                        _specialItemList.Add(item);
                    }
                }
            }
            return _specialItemList;
        }
    }

    /// <summary>
    /// Null when the tier has no preview model or super_model does not parse.
    /// </summary>
    public HKRechargeFirstModel SuperModel
    {
        get
        {
            if (!_superModelParsed)
            {
                _superModelParsed = true;
                if (!string.IsNullOrEmpty(super_model))
                {
                    try
                    {
                        _superModel = LitJson.JsonMapper.ToObject<HKRechargeFirstModel>(super_model);
                    }
                    catch (Exception e)
                    {
                        HKDebug.Error("超级特权表 id:" + id + " 模型配置错误:" + e.Message);
                        _superModel = null;
                    }
                }
            }
            return _superModel;
        }
    }

    /// <summary>
    /// "itemId#count|itemId#count"; an entry that is not two numbers is skipped.
    /// </summary>
    private static List<HKWealRewardItemData> ParseRewards(string _value)
    {
        List<HKWealRewardItemData> result = new List<HKWealRewardItemData>();
        if (string.IsNullOrEmpty(_value))
        {
            return result;
        }
        string[] groups = _value.Split('|');
        for (int i = 0; i < groups.Length; i++)
        {
            string[] pair = groups[i].Split('#');
            int itemId;
            int count;
            if (pair.Length != 2 || !int.TryParse(pair[0], out itemId) || !int.TryParse(pair[1], out count))
            {
                continue;
            }
            result.Add(new HKWealRewardItemData(itemId, count));
        }
        return result;
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
