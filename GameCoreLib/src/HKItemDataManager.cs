using System.Collections.Generic;

/// <summary>
/// The item table (item_model): items by id, a set's equipment, and the fashion pieces that
/// replace the worn ones on a shown model.
/// </summary>
[DataManager("item_model", null)]
public class HKItemDataManager : DataBaseManager<HKItemDataManager, table_item_model>
{
    /// <summary>
    /// Items by id; the first row of an id stays.
    /// </summary>
    public Dictionary<int, table_item_model> itemDatas = new Dictionary<int, table_item_model>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        itemDatas.Clear();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_item_model rawData = rawDatas[i];
            if (null != rawData && !itemDatas.ContainsKey(rawData.id))
            {
                itemDatas.Add(rawData.id, rawData);
            }
        }
    }

    /// <summary>
    /// The item with this id; null when there is none.
    /// </summary>
    public table_item_model GetItemDataById(int _id)
    {
        table_item_model data;
        itemDatas.TryGetValue(_id, out data);
        return data;
    }

    /// <summary>
    /// The items of an id list "id#id#..."; ids without a row are left out.
    /// </summary>
    public List<table_item_model> GetItemDataByIds(string _ids)
    {
        List<table_item_model> list = new List<table_item_model>();
        foreach (string id in CommonTools.SplitString(_ids, '#'))
        {
            int itemId;
            table_item_model data;
            if (int.TryParse(id, out itemId) && null != (data = GetItemDataById(itemId)))
            {
                list.Add(data);
            }
        }
        return list;
    }

    /// <summary>
    /// The equipment of one step (set level) that this occupation can wear, one piece a regular
    /// slot (the first by id).
    /// </summary>
    public List<table_item_model> GetSuitEquipByStep(int _occupation, int _step)
    {
        SortedDictionary<int, table_item_model> pieces = new SortedDictionary<int, table_item_model>();
        foreach (KeyValuePair<int, table_item_model> pair in itemDatas)
        {
            table_item_model data = pair.Value;
            if (!data.IsEquip() || data.step != _step || data.equipment_position <= 0 || data.equipment_position > HKItemDefine.EquipMaxNum)
            {
                continue;
            }
            if (data.occupation_limit != 0 && data.occupation_limit != _occupation)
            {
                continue;
            }
            table_item_model old;
            if (!pieces.TryGetValue(data.equipment_position, out old) || data.id < old.id)
            {
                pieces[data.equipment_position] = data;
            }
        }
        return new List<table_item_model>(pieces.Values);
    }

    /// <summary>
    /// The pieces a fashion coat dresses: its kind_param holds their item ids ("id#id#...").
    /// </summary>
    public List<table_item_model> getItemsByFashionCoat(table_item_model _coat)
    {
        if (null == _coat)
        {
            return new List<table_item_model>();
        }
        return GetItemDataByIds(_coat.kind_param);
    }

    /// <summary>
    /// Turns a list of worn items into what the model shows: a fashion weapon or fashion gloves
    /// become the item their kind_param names, a fashion coat becomes the pieces it dresses,
    /// and each slot keeps the first item that fills it, so items earlier in the list win.
    /// </summary>
    public void ReplaceFashionEquip(ref List<table_item_model> _equips)
    {
        if (null == _equips)
        {
            return;
        }
        List<table_item_model> shown = new List<table_item_model>();
        HashSet<int> filled = new HashSet<int>();
        for (int i = 0; i < _equips.Count; i++)
        {
            table_item_model item = _equips[i];
            if (null == item)
            {
                continue;
            }
            switch ((HKItemDefine.装备部位)item.equipment_position)
            {
                case HKItemDefine.装备部位.时装武器:
                case HKItemDefine.装备部位.时装护手:
                    int modelId;
                    if (int.TryParse(item.kind_param, out modelId))
                    {
                        AddShown(shown, filled, GetItemDataById(modelId));
                    }
                    break;
                case HKItemDefine.装备部位.时装外套:
                    foreach (table_item_model piece in getItemsByFashionCoat(item))
                    {
                        AddShown(shown, filled, piece);
                    }
                    break;
                default:
                    AddShown(shown, filled, item);
                    break;
            }
        }
        _equips = shown;
    }

    private static void AddShown(List<table_item_model> _shown, HashSet<int> _filled, table_item_model _item)
    {
        if (null != _item && _filled.Add(_item.equipment_position))
        {
            _shown.Add(_item);
        }
    }
}
