using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The mercenary altar's prize table: rows by prize item, and the lists the altar windows show
/// (the box showcase of one draw type, the scrolling top list).
/// </summary>
[DataManager("mercen_lottery")]
public class HKMercenLotteryManager : DataBaseManager<HKMercenLotteryManager, table_mercen_lottery>
{
    /// <summary>item_model_id -> row; the first row of an item wins.</summary>
    private readonly Dictionary<int, table_mercen_lottery> lotteryByItemId = new Dictionary<int, table_mercen_lottery>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        lotteryByItemId.Clear();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_mercen_lottery row = rawDatas[i];
            if (!lotteryByItemId.ContainsKey(row.item_model_id))
            {
                lotteryByItemId.Add(row.item_model_id, row);
            }
        }
    }

    /// <summary>The row whose prize is item _itemId; null when none.</summary>
    public table_mercen_lottery GetDataByItemId(int _itemId)
    {
        table_mercen_lottery row;
        lotteryByItemId.TryGetValue(_itemId, out row);
        return row;
    }

    /// <summary>Showcase rows (is_box_show == 1) of draw type _type, by row id.</summary>
    private List<table_mercen_lottery> GetBoxShowRows(int _type)
    {
        return rawDatas.Where(l => l.lottery_type == _type && l.is_box_show == 1).OrderBy(l => l.id).ToList();
    }

    /// <summary>Showcase rows of draw type _type as item cards.</summary>
    public List<HKMercenAndItemModel> GetListByType(int _type)
    {
        return GetBoxShowRows(_type).Select(ToCard).Where(l => l.ItemModelData != null).ToList();
    }

    /// <summary>Showcase rows of draw type _type for the altar's box window.</summary>
    public List<EquipLotteryModel> GetListsByType(int _type)
    {
        return GetBoxShowRows(_type).Select(ToLotteryModel).Where(l => l.itemDataBase != null).ToList();
    }

    /// <summary>
    /// The scrolling top list: the diamond draw's showcase rows, as the wing altar's top list is
    /// (HKWingLotteryManager.GetTopShowItems). (is_show is another flag: whether a drawn prize gets
    /// the model showcase.)
    /// </summary>
    public List<HKMercenAndItemModel> GetTopShowItem()
    {
        return GetBoxShowRows(HKDestinyDefine.lotteryDiamondType).Select(ToCard).Where(l => l.ItemModelData != null).ToList();
    }

    /// <summary>The scrolling top list, for the altar window.</summary>
    public List<EquipLotteryModel> GetTopShowItems()
    {
        return GetBoxShowRows(HKDestinyDefine.lotteryDiamondType).Select(ToLotteryModel).Where(l => l.itemDataBase != null).ToList();
    }

    private static HKMercenAndItemModel ToCard(table_mercen_lottery _row)
    {
        HKMercenAndItemModel model = new HKMercenAndItemModel();
        model.type = HKMercenAndItemModel.recruityType.item;
        model._mercenData = _row;
        model.itemId = _row.item_model_id;
        model.itemNum = _row.item_model_num;
        return model;
    }

    private static EquipLotteryModel ToLotteryModel(table_mercen_lottery _row)
    {
        EquipLotteryModel model = new EquipLotteryModel();
        model._mercenData = _row;
        model.itemId = _row.item_model_id;
        model.itemNum = _row.item_model_num;
        model.is_show = _row.is_show;
        model.itemDataBase = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_row.item_model_id);
        return model;
    }
}
