/*
 * Keeps one shared record per equipment position for the player's forging progress (strengthen,
 * inlay, refine, shenlian, star, jinglian) and answers queries over those records. The Init
 * methods receive lists and copy only their own fields into the stored record for each position,
 * fetched or created through GetEquipPosition, so separate updates merge on the same objects.
 * Every query goes through GetAllData, which the first time fills the dictionary with a blank
 * record for each entry of itemPosList, guarded by is_init. ClearData empties the dictionary and
 * resets is_init, so the next query rebuilds the blank records.
 */
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 装备部位数据
/// </summary>
public class HKEquipPositionDataManager : HKSingletonMonoBehaviour<HKEquipPositionDataManager>
{
    /// <summary>
    /// Set once InstallData has filled data; ClearData sets it back so the next GetAllData or
    /// GetEquipPosition seeds the blank records again.
    /// </summary>
    public bool is_init = false;

    /// <summary>
    /// Keyed by position, so each position has at most one record; the Init methods change these
    /// objects in place, and the lists returned by the queries hold the same references.
    /// </summary>
    public Dictionary<HKItemDefine.装备部位, HKEquipPosition> data = new Dictionary<HKItemDefine.装备部位, HKEquipPosition>();
    //所有装备部位
    public List<HKItemDefine.装备部位> itemPosList = new List<HKItemDefine.装备部位>() {
   HKItemDefine.装备部位.武器, HKItemDefine.装备部位.胸甲, HKItemDefine.装备部位.腿甲, HKItemDefine.装备部位.鞋子, HKItemDefine.装备部位.头盔,
   HKItemDefine.装备部位.手套, HKItemDefine.装备部位.项链, HKItemDefine.装备部位.左戒, HKItemDefine.装备部位.右戒, HKItemDefine.装备部位.耳环
     };

    #region  数据更新
    /// <summary>
    /// 强化
    /// </summary>
    /// <param name="_data"></param>
    public void InitStrengthen(List<HKEquipPosition> _data)
    {
        // A null list is ignored and an empty one changes nothing. For each incoming record only
        // strengthenLevel and exp are copied into the stored record of the same position, so other
        // fields stay as they were. If a position appears twice, the later entry wins.
        if (_data == null)
            return;

        HKEquipPosition position = null;
        for (int i = 0; i < _data.Count; i++)
        {
            HKEquipPosition eq = _data[i];
            position = GetEquipPosition(eq.equip_position);
            position.strengthenLevel = eq.strengthenLevel;
            position.exp = eq.exp;
        }
    }

    public void InitInlay(List<HKEquipPosition> _data)
    {
        // Copies the four gem slot ids per position; GetTotalInlayGemLv later reads these ids and
        // treats values of zero or below as empty slots.
        if (_data == null)
            return;

        HKEquipPosition position = null;
        for (int i = 0; i < _data.Count; i++)
        {
            HKEquipPosition eq = _data[i];
            position = GetEquipPosition(eq.equip_position);
            position.gem_slot_1 = eq.gem_slot_1;
            position.gem_slot_2 = eq.gem_slot_2;
            position.gem_slot_3 = eq.gem_slot_3;
            position.gem_slot_4 = eq.gem_slot_4;
        }
    }

    public void InitRefine(List<HKEquipPosition> _data)
    {
        // Copies both the four current refine properties with is_save and the four preview
        // properties into the stored record; a null list is ignored.
        if (_data == null)
            return;

        HKEquipPosition position = null;
        for (int i = 0; i < _data.Count; i++)
        {
            HKEquipPosition eq = _data[i];
            position = GetEquipPosition(eq.equip_position);

            position.refine_property_1 = eq.refine_property_1;
            position.refine_property_2 = eq.refine_property_2;
            position.refine_property_3 = eq.refine_property_3;
            position.refine_property_4 = eq.refine_property_4;
            position.is_save = eq.is_save;

            position = GetEquipPosition(eq.equip_position);
            position.refine_property_preview_1 = eq.refine_property_preview_1;
            position.refine_property_preview_2 = eq.refine_property_preview_2;
            position.refine_property_preview_3 = eq.refine_property_preview_3;
            position.refine_property_preview_4 = eq.refine_property_preview_4;
        }
    }

    public void InitShenLian(List<HKEquipPosition> _data)
    {
        // Only shenlian_level is copied; GetShenLianEquipByLv, GetMinShenLianLv and
        // GetPassShenLianLv read it.
        if (_data == null)
            return;

        HKEquipPosition position = null;
        for (int i = 0; i < _data.Count; i++)
        {
            HKEquipPosition eq = _data[i];
            position = GetEquipPosition(eq.equip_position);
            position.shenlian_level = eq.shenlian_level;
        }
    }

    /// <summary>
    /// 升星
    /// </summary>
    /// <param name="_data"></param>
    public void InitShengXing(List<HKEquipPosition> _data)
    {        
        // Copies starLevel and starExp for each incoming position; null input is ignored.
        if (_data == null)
            return;

        HKEquipPosition position = null;
        for (int i = 0; i < _data.Count; i++)
        {
            HKEquipPosition eq = _data[i];
            position = GetEquipPosition(eq.equip_position);
            position.starLevel = eq.starLevel;
            position.starExp = eq.starExp;
        }
    }

    /// <summary>
    /// 精炼
    /// </summary>
    public void InitJingLian(List<HKEquipPosition> _data)
    {
        // Copies jinglianLevel only, leaving the other fields of the stored record untouched.
        if (_data == null)
            return;

        HKEquipPosition position = null;
        for (int i = 0; i < _data.Count; i++)
        {
            HKEquipPosition eq = _data[i];
            position = GetEquipPosition(eq.equip_position);
            position.jinglianLevel = eq.jinglianLevel;      
        }
    }
   
    #endregion

    #region 数据处理

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InstallData()
    {
        HKEquipPosition _data = null;

        // Runs once until ClearData; each entry of itemPosList gets a fresh record with only
        // equip_position set. Dictionary.Add throws if a key is already present, so this guard
        // keeps repeated calls from failing.
        if (!is_init)
        {
            for (int i = 0; i < itemPosList.Count; i++)
            {
                _data = new HKEquipPosition();
                _data.equip_position = itemPosList[i];

                data.Add(_data.equip_position, _data);
            }
            is_init = true;
        }
    }

    /// <summary>
    /// 获取全部部位数据
    /// </summary>
    /// <returns></returns>
    public List<HKEquipPosition> GetAllData()
    {
        // Ensures the seeded records exist before reading. ToList builds a new list, but the
        // records in it are the stored objects, so changing them changes the manager's state.
        InstallData();

        return data.Values.ToList();
    }

    /// <summary>
    /// 获取装备部位数据 没有的部位需初始化
    /// </summary>
    /// <param name="_pos"></param>
    /// <returns></returns>
    public HKEquipPosition GetEquipPosition(HKItemDefine.装备部位 _pos)
    {
        HKEquipPosition _data = null;

        // Installing first means a position from itemPosList is found here rather than created, so
        // a later InstallData cannot collide with it.
        if (!is_init)
        {
            InstallData();
        }

        // An unknown position gets a blank record that is stored, so the Init methods never
        // receive null and repeated lookups return the same object.
        if (!data.TryGetValue(_pos, out _data))
        {
            _data = new HKEquipPosition();
            _data.equip_position = _pos;

            data.Add(_data.equip_position, _data);
        }

        return _data;
    }

    /// <summary>
    /// 按神炼等级获取装备
    /// </summary>
    /// <param name="_lv"></param>
    /// <returns></returns>
    public List<HKEquipPosition> GetShenLianEquipByLv(int _lv)
    {
        List<HKEquipPosition> recordData = new List<HKEquipPosition>();

        // Reads data directly without InstallData, so before the first install or after ClearData
        // it returns an empty list. Example: records with shenlian levels 2, 3, 2 and _lv 2 give
        // the first and third.
        foreach (var item in data.Values)
        {
            if (item.shenlian_level == _lv)
            {
                recordData.Add(item);
            }
        }

        return recordData;
    }

    #endregion
    #region  强化
    /// <summary>
    /// 获取当前最低强化等级
    /// </summary>
    /// <returns></returns>
    public int GetMinStrengthenLv()
    {
        List<HKEquipPosition> _data = GetAllData();
        // 9999 is the starting value that the first lower level replaces; it is returned only when
        // no record has a level below it. Example: levels 5, 3, 7 give 3.
        int lv = 9999;

        for (int i = 0; i < _data.Count; i++)
        {
            if (_data[i].strengthenLevel < lv)
            {
                lv = _data[i].strengthenLevel;
            }
        }

        return lv;
    }

    /// <summary>
    /// 获取当前最高强化等级
    /// </summary>
    /// <returns></returns>
    public int GetMaxStrengthenLv()
    {
        List<HKEquipPosition> _data = GetAllData();
        // Starts at 0, so if every level is 0 or below the result is 0.
        int lv = 0;

        for (int i = 0; i < _data.Count; i++)
        {
            if (_data[i].strengthenLevel > lv)
            {
                lv = _data[i].strengthenLevel;
            }
        }

        return lv;
    }

    /// <summary>
    /// 获取满足lv强化等级的部位
    /// </summary>
    /// <param name="lv"></param>
    /// <returns></returns>
    public List<HKEquipPosition> GetPassStrengthenLv(int lv)
    {
        List<HKEquipPosition> recordData = new List<HKEquipPosition>();
        List<HKEquipPosition> _data = GetAllData();

        for (int i = 0; i < _data.Count; i++)
        {
            // Inclusive bound: with levels 4, 6, 8 and lv 6, the second and third records are
            // returned.
            if (_data[i].strengthenLevel >= lv)
            {
                recordData.Add(_data[i]);
            }
        }
        return recordData;
    }

    #endregion  



    #region 神炼

    /// <summary>
    /// 获取当前最低神炼等级
    /// </summary>
    /// <returns></returns>
    public int GetMinShenLianLv()
    {
        List<HKEquipPosition> _data = GetAllData();
        // Same minimum search as for strengthen, here over shenlian_level, with 9999 as the
        // starting value.
        int lv = 9999;

        for (int i = 0; i < _data.Count; i++)
        {
            if (_data[i].shenlian_level < lv)
            {
                lv = _data[i].shenlian_level;
            }
        }

        return lv;
    }
    
    /// <summary>
    /// 获取满足lv神炼等级的部位
    /// </summary>
    /// <param name="lv"></param>
    /// <returns></returns>
    public List<HKEquipPosition> GetPassShenLianLv(int lv)
    {
        List<HKEquipPosition> recordData = new List<HKEquipPosition>();
        List<HKEquipPosition> _data = GetAllData();

        for (int i = 0; i < _data.Count; i++)
        {
            // Inclusive bound on shenlian_level; the returned records are the stored objects.
            if (_data[i].shenlian_level >= lv)
            {
                recordData.Add(_data[i]);
            }
        }
        return recordData;
    }
    #endregion

    #region 镶嵌
    /// <summary>
    /// 获取角色镶嵌的总宝石等级
    /// </summary>
    /// <returns></returns>
    public int GetTotalInlayGemLv()
    {
        List<HKEquipPosition> _data = GetAllData();
        int lv = 0;

        // Sums the grade_limit of every gem in all four slots of every position. Example: one
        // position holding gems with grade_limit 3 and 5 and two empty slots, all other positions
        // empty, gives 8.
        for (int i = 0; i < _data.Count; i++)
        {
            lv += GetGemLevel(_data[i].gem_slot_1);
            lv += GetGemLevel(_data[i].gem_slot_2);
            lv += GetGemLevel(_data[i].gem_slot_3);
            lv += GetGemLevel(_data[i].gem_slot_4);
        }

        return lv;
    }

    private int GetGemLevel(int gem_id)
    {
        // Ids of zero or below count as empty; an id with no item table entry also adds 0 rather
        // than failing.
        if (gem_id > 0)
        {
            table_item_model gemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(gem_id);

            if (gemModel != null)
                return gemModel.grade_limit;
        }

        return 0;
    }
    #endregion

    #region 升星
    public int GetMinStarLv()
    {
        List<HKEquipPosition> _data = GetAllData();
        // 9999 starting value as in the other minimum searches, here over starLevel.
        int lv = 9999;

        for (int i = 0; i < _data.Count; i++)
        {
            if (_data[i].starLevel < lv)
            {
                lv = _data[i].starLevel;
            }
        }

        return lv;
    }

    #endregion

    #region  精炼

    public int GetMinJingLianLv()
    {
        List<HKEquipPosition> _data = GetAllData();
        // 9999 starting value as in the other minimum searches, here over jinglianLevel.
        int lv = 9999;

        for (int i = 0; i < _data.Count; i++)
        {
            if (_data[i].jinglianLevel < lv)
            {
                lv = _data[i].jinglianLevel;
            }
        }

        return lv;
    }

    public List<HKEquipPosition> GetPassStarLv(int lv)
    {
        List<HKEquipPosition> recordData = new List<HKEquipPosition>();
        List<HKEquipPosition> _data = GetAllData();

        for (int i = 0; i < _data.Count; i++)
        {
            // Inclusive bound on starLevel.
            if (_data[i].starLevel >= lv)
            {
                recordData.Add(_data[i]);
            }
        }
        return recordData;
    }

    public List<HKEquipPosition> GetPassJingLianLv(int lv)
    {
        List<HKEquipPosition> recordData = new List<HKEquipPosition>();
        List<HKEquipPosition> _data = GetAllData();

        for (int i = 0; i < _data.Count; i++)
        {
            // Inclusive bound on jinglianLevel.
            if (_data[i].jinglianLevel >= lv)
            {
                recordData.Add(_data[i]);
            }
        }
        return recordData;
    }
    #endregion

    #region  检测引导

    /// <summary>
    /// 强化是否能强化
    /// </summary>
    /// <returns></returns>
    public bool CheckStrengthenTip()
    {
        // No hint while the strengthen module is closed; otherwise true as soon as any position
        // reports Can_Strengthen, without checking the rest.
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Forge_Strengthen))
        {
            return false;
        }

        List<HKEquipPosition> items = GetAllData();
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].Can_Strengthen())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检查精炼可炼功能
    /// </summary>
    /// <returns></returns>
    public bool CheckRefineTip()
    {
        // Same pattern, gated on the refine module and Can_Refine.
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Forge_Refine))
        {
            return false;
        }

        List<HKEquipPosition> items = GetAllData();
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].Can_Refine())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检查神炼可否激活/提升
    /// </summary>
    /// <returns></returns>
    public bool CheckShenlianTip()
    {
        // Same pattern, gated on the shenlian module and Can_ShenLian.
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Forge_ShenLian))
        {
            return false;
        }

        List<HKEquipPosition> items = GetAllData();
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].Can_ShenLian())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检查镶嵌可镶嵌功能
    /// </summary>
    /// <returns></returns>
    public bool CheckInlayTip()
    {
        // Same pattern, gated on the inlay module and Can_Inlay.
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Forge_Inlay))
        {
            return false;
        }

        List<HKEquipPosition> items = GetAllData();
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].Can_Inlay())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检查升星可以升星
    /// </summary>
    /// <returns></returns>
    public bool CheckShengXingTip()
    {
        // Same pattern, gated on the star module and Can_ShengXing.
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Forge_ShengXing))
        {
            return false;
        }

        List<HKEquipPosition> items = GetAllData();
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].Can_ShengXing())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检查精炼可精炼
    /// </summary>
    /// <returns></returns>
    public bool CheckJingLianTip()
    {
        // Same pattern, gated on the jinglian module and Can_JingLian.
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Forge_JingLian))
        {
            return false;
        }

        List<HKEquipPosition> items = GetAllData();
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].Can_JingLian())
            {
                return true;
            }
        }
        return false;
    }

    #endregion

    /// <summary>
    /// 获取可神炼列表
    /// </summary>
    /// <returns></returns>
    public Dictionary<int, List<table_equip_postion_shenlian>> GetCanShenLianData()
    {
        // Groups the table rows returned by Can_ShenLian by their level; positions that cannot
        // advance add nothing. Example: two positions yielding rows of level 2 and one of level 3
        // give keys 2 and 3 with lists of two and one.
        List<HKEquipPosition> datas = GetAllData();

        Dictionary<int, List<table_equip_postion_shenlian>> dictData = new Dictionary<int, List<table_equip_postion_shenlian>>();

        for (int i = 0; i < datas.Count; i++)
        {
            HKEquipPosition epData = datas[i];
            table_equip_postion_shenlian model = null;
            if (epData.Can_ShenLian(out model))
            {
                if (!dictData.ContainsKey(model.level))
                {
                    dictData.Add(model.level, new List<table_equip_postion_shenlian>());
                }

                dictData[model.level].Add(model);
            }           
        }

        return dictData;
    }

    public void ClearData()
    {
        // Records are dropped and is_init cleared together; lists returned earlier by GetAllData
        // still hold the old objects.
        data.Clear();
        is_init = false;
    }
}
