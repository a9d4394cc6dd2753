/// <summary>
/// 装备部位镶嵌表: the gem slots of each equipment slot.
/// </summary>
[DataManager("equip_postion_inlay")]
public class HKEquipPositionInlayManager : DataBaseManager<HKEquipPositionInlayManager, table_equip_postion_inlay>
{
    /// <summary>
    /// The gem-slot row of an equipment slot; null when the slot has none.
    /// </summary>
    public table_equip_postion_inlay GetDataByPosition(int _position)
    {
        return rawDatas.Find(l => l.postion == _position);
    }
}
