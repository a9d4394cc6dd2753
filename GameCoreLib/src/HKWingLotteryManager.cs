/*
 * Indexes wing_lottery rows by row id when the table loads, then builds EquipLotteryModel display
 * lists from them. Each query walks the index and keeps rows by lottery type and show flags. It
 * then looks up each row's item definition and drops rows whose item is unknown. It keeps only
 * items whose occupation_limit is -1 or equals the hero's current occupation. If LoadTableData has
 * not run, every query returns an empty list.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UnityEngine;

[DataManager("wing_lottery", (string) null)]
public partial class HKWingLotteryManager : DataBaseManager<HKWingLotteryManager, table_wing_lottery>
{
    /// <summary>
    /// Keyed by table_wing_lottery.id; when ids repeat, the first row loaded wins.
    /// </summary>
    private readonly Dictionary<int, table_wing_lottery> WingLotteryDatas = new Dictionary<int, table_wing_lottery>();

    /// <summary>
    /// Keeps rows whose lottery_type equals HKDestinyDefine.lotteryVIPType without checking
    /// is_box_show. It does not sort, so the order follows dictionary enumeration.
    /// </summary>
    public List<EquipLotteryModel> GetBoxShowsForVIP()
    {
        List<EquipLotteryModel> list = new List<EquipLotteryModel>();
        int occupation = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        foreach (KeyValuePair<int, table_wing_lottery> pair in this.WingLotteryDatas)
        {
            if (pair.Value.lottery_type == HKDestinyDefine.lotteryVIPType)
            {
                table_item_model itemDataById = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(pair.Value.item_id);
                if (itemDataById == null)
                {
                    continue;
                }
                if ((itemDataById.occupation_limit == -1) || (itemDataById.occupation_limit == occupation))
                {
                    EquipLotteryModel item = new EquipLotteryModel {
                        WingData = pair.Value,
                        itemDataBase = itemDataById,
                        itemId = itemDataById.id
                    };
                    list.Add(item);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Looks up by the index key, which is the row id, and returns null when there is no such row.
    /// </summary>
    public table_wing_lottery GetDataByItemId(int itemID)
    {
        table_wing_lottery lottery;
        if (this.WingLotteryDatas.TryGetValue(itemID, out lottery))
        {
            return lottery;
        }
        return null;
    }

    /// <summary>
    /// Keeps rows of the given type whose is_box_show is 1, then sorts ascending by row id. Ids are
    /// unique keys, so the resulting order is fixed.
    /// </summary>
    public List<EquipLotteryModel> GetListsByType(int _type)
    {
        List<EquipLotteryModel> list = new List<EquipLotteryModel>();
        int occupation = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        foreach (KeyValuePair<int, table_wing_lottery> pair in this.WingLotteryDatas)
        {
            if ((pair.Value.lottery_type == _type) && (pair.Value.is_box_show == 1))
            {
                table_item_model itemDataById = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(pair.Value.item_id);
                if (itemDataById == null)
                {
                    continue;
                }
                if ((itemDataById.occupation_limit == -1) || (itemDataById.occupation_limit == occupation))
                {
                    EquipLotteryModel item = new EquipLotteryModel {
                        WingData = pair.Value,
                        itemDataBase = itemDataById,
                        itemId = itemDataById.id
                    };
                    list.Add(item);
                }
            }
        }
        list = list.OrderBy<EquipLotteryModel, int>(a => a.WingData.id).ToList<EquipLotteryModel>();
        return list;
    }

    /// <summary>
    /// Unlike the other queries, this one also fills itemNum from the row's item_num and takes
    /// itemId from the row rather than from the item definition.
    /// </summary>
    public List<EquipLotteryModel> GetTopShowItems()
    {
        List<EquipLotteryModel> list = new List<EquipLotteryModel>();
        int occupation = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        foreach (KeyValuePair<int, table_wing_lottery> pair in this.WingLotteryDatas)
        {
            // A row passes only when is_box_show is 1, lottery_type is 2, and that same type also
            // equals lotteryGoldType or lotteryDiamondType.
            if (pair.Value.is_box_show != 1)
            {
                continue;
            }
            if (pair.Value.lottery_type != 2)
            {
                continue;
            }
            if ((pair.Value.lottery_type != HKDestinyDefine.lotteryGoldType) && (pair.Value.lottery_type != HKDestinyDefine.lotteryDiamondType))
            {
                continue;
            }
            table_item_model itemDataById = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(pair.Value.item_id);
            if (itemDataById == null)
            {
                continue;
            }
            if ((itemDataById.occupation_limit == -1) || (itemDataById.occupation_limit == occupation))
            {
                EquipLotteryModel item = new EquipLotteryModel {
                    WingData = pair.Value,
                    itemId = pair.Value.item_id,
                    itemNum = pair.Value.item_num,
                    itemDataBase = itemDataById
                };
                list.Add(item);
            }
        }
        list = list.OrderBy<EquipLotteryModel, int>(a => a.WingData.id).ToList<EquipLotteryModel>();
        return list;
    }

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < this.rawDatas.Count; i++)
        {
            table_wing_lottery item = this.rawDatas[i];
            // Repeated ids are skipped instead of throwing, so any later row with a duplicate id
            // is ignored.
            if (!this.WingLotteryDatas.ContainsKey(item.id))
            {
                this.WingLotteryDatas.Add(item.id, item);
            }
        }
    }
}
