using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 装备部位数据: every equipment slot's strengthen, star, refine, gem and shenlian state, then the
/// active suit, sent when the role enters the game. The command id is a guess (the code names none;
/// before the slot requests 106920-106929). A slot is read in HKEquipPosition's field order (see
/// parseEquipPosition); the suit is HKEquipSuitDataManager.suitId.
/// </summary>
public class C106919_EquipPosition_Back
{
    public static void parseData()
    {
        byte count = HKNetWorkMessageBack.ReadByte();
        List<HKEquipPosition> positions = new List<HKEquipPosition>();
        for (int i = 0; i < count; i++)
        {
            positions.Add(parseEquipPosition());
        }
        updatePositions(positions);
        HKSingletonMonoBehaviour<HKEquipSuitDataManager>.GetInstance().suitId = HKNetWorkMessageBack.ReadInt();
    }

    /// <summary>
    /// One slot in HKEquipPosition's field order: position (byte, as the slot requests send it),
    /// is_save, strengthenLevel, exp, starLevel, starExp, jinglianLevel, the four gems, the four
    /// refine lines (key, color, value each), the four preview lines only while the refine result
    /// is not saved (is_save false), shenlian_level. The order is a guess.
    /// </summary>
    public static HKEquipPosition parseEquipPosition()
    {
        HKEquipPosition position = new HKEquipPosition();
        position.equip_position = (HKItemDefine.装备部位)HKNetWorkMessageBack.ReadByte();
        position.is_save = HKNetWorkMessageBack.ReadBool();
        position.strengthenLevel = HKNetWorkMessageBack.ReadInt();
        position.exp = HKNetWorkMessageBack.ReadInt();
        position.starLevel = HKNetWorkMessageBack.ReadInt();
        position.starExp = HKNetWorkMessageBack.ReadInt();
        position.jinglianLevel = HKNetWorkMessageBack.ReadInt();
        position.gem_slot_1 = HKNetWorkMessageBack.ReadInt();
        position.gem_slot_2 = HKNetWorkMessageBack.ReadInt();
        position.gem_slot_3 = HKNetWorkMessageBack.ReadInt();
        position.gem_slot_4 = HKNetWorkMessageBack.ReadInt();
        readRefineProperty(position.refine_property_1);
        readRefineProperty(position.refine_property_2);
        readRefineProperty(position.refine_property_3);
        readRefineProperty(position.refine_property_4);
        if (!position.is_save)
        {
            position.InstancePreview();
            readRefineProperty(position.refine_property_preview_1);
            readRefineProperty(position.refine_property_preview_2);
            readRefineProperty(position.refine_property_preview_3);
            readRefineProperty(position.refine_property_preview_4);
        }
        position.shenlian_level = HKNetWorkMessageBack.ReadInt();
        return position;
    }

    private static void readRefineProperty(HKRefinePropertyVo _vo)
    {
        _vo.refine_property_key = HKNetWorkMessageBack.ReadInt();
        _vo.refine_property_color = HKNetWorkMessageBack.ReadInt();
        _vo.refine_property_value = HKNetWorkMessageBack.ReadInt();
    }

    /// <summary>
    /// Hands slot records to the slot data, each part through its Init.
    /// </summary>
    public static void updatePositions(List<HKEquipPosition> _positions)
    {
        HKEquipPositionDataManager manager = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance();
        manager.InitStrengthen(_positions);
        manager.InitInlay(_positions);
        manager.InitRefine(_positions);
        manager.InitShenLian(_positions);
        manager.InitShengXing(_positions);
        manager.InitJingLian(_positions);
    }
}
