using System.Collections.Generic;

/// <summary>
/// 翅膀符文镶嵌数据: the rune slots of each wing (open or not, and the rune in each), and the
/// texts the slots show.
/// </summary>
public class HKWingInalyDataManager : HKSingletonMonoBehaviour<HKWingInalyDataManager>
{
    /// <summary>
    /// The slots of each wing, by wing id.
    /// </summary>
    private readonly Dictionary<int, List<table_wing_inaly>> wingInalyDatas = new Dictionary<int, List<table_wing_inaly>>();

    /// <summary>
    /// The slots of a wing; empty when none were kept.
    /// </summary>
    public List<table_wing_inaly> GetInalyDatasByWingId(int _wingId)
    {
        List<table_wing_inaly> slots;
        if (!wingInalyDatas.TryGetValue(_wingId, out slots))
        {
            slots = new List<table_wing_inaly>();
        }
        return slots;
    }

    /// <summary>
    /// The name of a slot's rune type: the name of the property it adds (rune_type taken as a
    /// property key; guessed).
    /// </summary>
    public string GetInalyTypeNameByType(int _runeType)
    {
        var type = HKSpritePropertyDefine.GetPropertyType(_runeType);
        return null != type ? type.keyname : string.Empty;
    }

    /// <summary>
    /// The text before a filled slot's value; the same property name as GetInalyTypeNameByType.
    /// </summary>
    public string GetInalyTypeDesByType(int _runeType)
    {
        return GetInalyTypeNameByType(_runeType);
    }

    /// <summary>
    /// The hint on a locked slot: the wing level that opens it.
    /// </summary>
    public string GetNoOpenTips(table_wing_inaly _data)
    {
        if (null == _data)
        {
            return string.Empty;
        }
        return string.Format("Unlocks at wing Lv.{0}", _data.open_level);
    }

    /// <summary>
    /// The percent a rune adds: its kind_param as a number, 0 when it is not one (guessed).
    /// </summary>
    public int GetInalyDataByModelData(table_item_model _model)
    {
        int value = 0;
        if (null != _model && !string.IsNullOrEmpty(_model.kind_param))
        {
            int.TryParse(_model.kind_param, out value);
        }
        return value;
    }

    /// <summary>
    /// True when the rune fits an open slot of the wing of its type (child_kind) that is empty
    /// or holds a rune of a lower grade.
    /// </summary>
    public bool CanShowGreenArrow(int _wingId, int _itemModelId)
    {
        table_item_model rune = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_itemModelId);
        if (null == rune)
        {
            return false;
        }
        List<table_wing_inaly> slots = GetInalyDatasByWingId(_wingId);
        for (int i = 0; i < slots.Count; i++)
        {
            table_wing_inaly slot = slots[i];
            if (!slot.IsOpen || slot.rune_type != rune.child_kind)
            {
                continue;
            }
            if (slot.FuwenId == -1)
            {
                return true;
            }
            table_item_model inlaid = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(slot.FuwenId);
            if (null == inlaid || rune.grade > inlaid.grade)
            {
                return true;
            }
        }
        return false;
    }
}
