using System;

/// <summary>
/// The gem slots of an equipment slot: four slots, each with the gem type it takes, the role
/// level that opens it and the diamonds that drill it earlier.
/// </summary>
[Serializable]
public class table_equip_postion_inlay : HKDataModelInterface
{
    public int id;
    public int postion;

    public int gem_type_1;
    public int open_level_1;
    public int diamond_num_1;
    public int gem_type_2;
    public int open_level_2;
    public int diamond_num_2;
    public int gem_type_3;
    public int open_level_3;
    public int diamond_num_3;
    public int gem_type_4;
    public int open_level_4;
    public int diamond_num_4;

    [NonSerialized]
    private EqiupPositionGemSlotVo[] slotVos;

    /// <summary>
    /// Slot 1 to 4 of this row; null for any other index.
    /// </summary>
    public EqiupPositionGemSlotVo GetGemSlotVo(int _index)
    {
        if (_index < 1 || _index > 4)
        {
            return null;
        }
        if (slotVos == null)
        {
            slotVos = new EqiupPositionGemSlotVo[]
            {
                new EqiupPositionGemSlotVo { slot_index = 1, gem_type = gem_type_1, open_level = open_level_1, diamond_num = diamond_num_1 },
                new EqiupPositionGemSlotVo { slot_index = 2, gem_type = gem_type_2, open_level = open_level_2, diamond_num = diamond_num_2 },
                new EqiupPositionGemSlotVo { slot_index = 3, gem_type = gem_type_3, open_level = open_level_3, diamond_num = diamond_num_3 },
                new EqiupPositionGemSlotVo { slot_index = 4, gem_type = gem_type_4, open_level = open_level_4, diamond_num = diamond_num_4 },
            };
        }
        return slotVos[_index - 1];
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
