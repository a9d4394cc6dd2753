/*
 * Keeps the player's items in two stores keyed by item model id: one for items in the bag and one
 * for worn items. From these stores, together with the hero's level, class and gold and the item
 * and recipe tables, it works out the hint checks: better gear, usable items and possible merges.
 * Incoming records pass through initItem and AddItem, which split a stack flagged as worn into one
 * worn copy plus a bag copy holding the rest. ReplaceItem later applies one updated record and
 * reports what changed. CheckBetterEquip_All_Tip and Usable clear and refill the public
 * betterEquipDict and canUseList, so those collections reflect only the last such call. The
 * request methods send only when the model id is found locally, and they leave both stores
 * unchanged.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using System.Linq;

/// <summary>
/// The XLua Hotfix attribute lets this class's methods be patched from Lua at run time.
/// </summary>
[Hotfix]
public class HKRoleItemManager : HKSingletonMonoBehaviour<HKRoleItemManager> {

    private Dictionary<int, HKItemDataL> itemDatas = new Dictionary<int, HKItemDataL>();//所有道具
    /// <summary>
    /// Keyed by model id, so the bag holds at most one record per model, and that record's num is
    /// the whole stack count.
    /// </summary>
    private Dictionary<int, HKItemDataL> bagDatas = new Dictionary<int, HKItemDataL>();//背包内的道具
    /// <summary>
    /// Keyed by model id like the bag. AddItem and ReplaceItem only ever create worn records with
    /// num 1. GetBodyItemByPosition finds a slot by scanning these values.
    /// </summary>
    private Dictionary<int, HKItemDataL> bodyDatas = new Dictionary<int, HKItemDataL>();//装备在身体上的道具
    /// <summary>
    /// Rebuilt by CheckBetterEquip_All_Tip. For each slot it holds the bag item that beats both the
    /// worn item and every other candidate checked so far.
    /// </summary>
    public Dictionary<HKItemDefine.装备部位, HKItemDataL> betterEquipDict = new Dictionary<HKItemDefine.装备部位, HKItemDataL>();//可提升的装备
    /// <summary>
    /// Refilled by Usable with the bag records that pass CheckUseTip.
    /// </summary>
    public List<HKItemDataL> canUseList = new List<HKItemDataL>();//可使用的道具
    /// <summary>
    /// Model ids that CheckUseTip always leaves out of the usable hint, whatever their table data
    /// says.
    /// </summary>
    public List<int> specialUesIds = new List<int>() { 2524, 3818, 3819, 3820, 9001, 9002, 9003, 9014, 9015, 9016 };//特殊使用ID
    /// <summary>
    /// Holds the six slots of baseAvatarPos plus three fashion slots.
    /// </summary>
    public List<HKItemDefine.装备部位> equipAvatarPos = new List<HKItemDefine.装备部位>() { HKItemDefine.装备部位.头盔, HKItemDefine.装备部位.胸甲, HKItemDefine.装备部位.腿甲, HKItemDefine.装备部位.手套, HKItemDefine.装备部位.鞋子, HKItemDefine.装备部位.武器, HKItemDefine.装备部位.时装武器, HKItemDefine.装备部位.时装外套, HKItemDefine.装备部位.时装护手 };
    public List<HKItemDefine.装备部位> baseAvatarPos = new List<HKItemDefine.装备部位>() { HKItemDefine.装备部位.头盔, HKItemDefine.装备部位.胸甲, HKItemDefine.装备部位.腿甲, HKItemDefine.装备部位.手套, HKItemDefine.装备部位.鞋子, HKItemDefine.装备部位.武器 };
    private HKItemDefine.装备部位[] equipPostions = new HKItemDefine.装备部位[] { HKItemDefine.装备部位.武器,
                                                                                   HKItemDefine.装备部位.胸甲, 
                                                                                   HKItemDefine.装备部位.腿甲, 
                                                                                   HKItemDefine.装备部位.鞋子,
                                                                                   HKItemDefine.装备部位.手套, 
                                                                                   HKItemDefine.装备部位.头盔, 
                                                                                   HKItemDefine.装备部位.项链, 
                                                                                   HKItemDefine.装备部位.左戒, 
                                                                                   HKItemDefine.装备部位.右戒, 
                                                                                   HKItemDefine.装备部位.耳环 };
    /// <summary>
    /// Returns the live worn-item dictionary itself, not the bag and not a copy. Anything the
    /// caller changes in it changes this manager's state.
    /// </summary>
    public Dictionary<int, HKItemDataL> getItems()
    {
        return this.bodyDatas;
    }
    /// <summary>
    /// Only the two stores are emptied. betterEquipDict and canUseList keep their contents until
    /// the next check call refills them.
    /// </summary>
    public void clearAllItems()
    {
        this.bagDatas.Clear();
        this.bodyDatas.Clear();
    }
    /// <summary>
    /// Feeds each record through AddItem in list order. Existing entries are not cleared first, so
    /// a model already stored just has its count overwritten.
    /// </summary>
    public void initItem(List<HKItemDataL> items)
    {
        for (int i = 0; i < items.Count; i++)
        {
            AddItem(items[i]);
        }
    }
    /// <summary>
    /// canUseNum and maxNum are the two values GetSurplusNum subtracts.
    /// </summary>
    public short canUseNum;
    public short maxNum;
    public short fashion_canUseNum;
    public short fashion_maxNum;
    public static bool showInlayTip;
    public static bool showGrowupTip;
    /// <summary>
    /// Builds new records rather than storing the caller's object. A worn record with num 3 becomes
    /// a worn copy with num 1 plus a bag copy with num 2. A worn record with num 1 adds no bag
    /// copy. A record that is not worn becomes a bag copy with the full count.
    /// </summary>
    public void AddItem(HKItemDataL itemdatal)
    {
        if (itemdatal.inBody)
        {
            if (itemdatal.num > 1)
            {
                HKItemDataL newitemdata = new HKItemDataL();
                newitemdata.inBody = false;
                newitemdata.inBag = true;
                newitemdata.itemModelId = itemdatal.itemModelId;
                newitemdata.num = itemdatal.num - 1;
                // This writes the bag copy straight into the dictionary and replaces any older
                // record for the model. AddBagItem then finds that same object and sets the same
                // count again.
                bagDatas[newitemdata.itemModelId] = newitemdata;
                AddBagItem(newitemdata);
            }
            // Exactly one unit is taken as worn, whatever the incoming num.
            HKItemDataL bodyitem = new HKItemDataL();
            bodyitem.inBody = true;
            bodyitem.inBag = false;
            bodyitem.itemModelId = itemdatal.itemModelId;
            bodyitem.num = 1;
            AddBodyItem(bodyitem);
        }
        else
        {
            // A count of 0 is dropped by AddBagItem, and it does not remove an existing bag
            // record.
            HKItemDataL databagItemdatal = new HKItemDataL();
            databagItemdatal.inBody = false;
            databagItemdatal.inBag = true;
            databagItemdatal.itemModelId = itemdatal.itemModelId;
            databagItemdatal.num = itemdatal.num;
            AddBagItem(databagItemdatal);
        }
    }
    /// <summary>
    /// Counts are absolute, not added. If an existing record holds 5 and the incoming one holds 2,
    /// the stored count becomes 2. A zero count is ignored and leaves any stored record as it was.
    /// The passed object is stored only when the model is new.
    /// </summary>
    public void AddBagItem(HKItemDataL _item)
    {
        if (_item.num== 0)
        {
            return;
        }
        HKItemDataL olditem = this.GetBagItemByModelId(_item.itemModelId);
        if (olditem != null)
        {
            olditem.num = _item.num;
        }
        else
        {
            this.bagDatas.Add(_item.itemModelId, _item);
        }
    }
    /// <summary>
    /// Same rules as AddBagItem, applied to the worn store: zero is ignored, an existing record has
    /// its count replaced, and only a new model stores the passed object.
    /// </summary>
    public void AddBodyItem(HKItemDataL _item)
    {
        if (_item.num == 0)
        {
            return;
        }
        HKItemDataL olditem = this.GetBodyItemByModelId(_item.itemModelId);
        if (olditem != null)
        {
            olditem.num = _item.num;
        }
        else
        {
            this.bodyDatas.Add(_item.itemModelId, _item);
        }
    }
    /// <summary>
    /// Applies one record whose num is the model's total across bag and body, and returns the
    /// change kinds in the order they happened. Example: worn flag set, num 3, nothing worn, 1 in
    /// the bag gives a worn copy (穿装备) and a bag count of 2 (数量更新). Example: worn flag clear, num
    /// 0, item worn gives 卸装备 then 背包删除.
    /// </summary>
    public List<HKCustomDefine.道具变化> ReplaceItem(HKItemDataL _item)
    {
        List<HKCustomDefine.道具变化> changes = new List<HKCustomDefine.道具变化>();
        int model_id = _item.itemModelId;
        HKItemDataL bodyData = this.GetBodyItemByModelId(model_id);
        HKItemDataL bagData = this.GetBagItemByModelId(model_id);
        // Starts as the total. When the item is worn, one unit is moved out of it below.
        int bagnum = _item.num;
        if (_item.inBody)
        {
            // One unit counts as worn even when the model was already worn, so the bag gets total
            // minus one.
            bagnum--;
            // If the model is already worn, the worn store is left alone and no 穿装备 is reported.
            if (bodyData == null)
            {
                HKItemDataL bodyitem = new HKItemDataL();
                bodyitem.inBody = true;
                bodyitem.inBag = false;
                bodyitem.itemModelId = model_id;
                bodyitem.num = 1;
                this.AddBodyItem(bodyitem);
                changes.Add(HKCustomDefine.道具变化.穿装备);
            }
        }
        else
        {
            // A record without the worn flag means any worn copy has been taken off.
            if (bodyData != null)
            {
                this.DeleteBodyItem(model_id);
                changes.Add(HKCustomDefine.道具变化.卸装备);
            }
        }
        // A zero remainder removes the bag record. 背包删除 is reported even when no bag record
        // existed.
        if (bagnum == 0)
        {
            this.DeleteBagItem(model_id);
            changes.Add(HKCustomDefine.道具变化.背包删除);
        }
        else if (bagData != null)
        {
            bagData.num = bagnum;
            changes.Add(HKCustomDefine.道具变化.数量更新);
        }
        else
        {
            HKItemDataL bagitem = new HKItemDataL();
            bagitem.inBody = false;
            bagitem.inBag = true;
            bagitem.itemModelId = model_id;
            bagitem.num = bagnum;
            this.AddBagItem(bagitem);
            changes.Add(HKCustomDefine.道具变化.背包新增);
        }
        return changes;
    }

    /// <summary>
    /// Removes the model from both stores. Ids that are not present are ignored.
    /// </summary>
    public void DeleteItem(int model_id)
    {
        this.DeleteBagItem(model_id);
        this.DeleteBodyItem(model_id);
    }
    public void DeleteBagItem(int model_id)
    {
        if (this.bagDatas.ContainsKey(model_id))
        {
            this.bagDatas.Remove(model_id);
        }
    }
    public void DeleteBodyItem(int model_id)
    {
        if (this.bodyDatas.ContainsKey(model_id))
        {
            this.bodyDatas.Remove(model_id);
        }
    }
    /// <summary>
    /// True when the model has a record in either store. The counts are not checked.
    /// </summary>
    public bool Is_had(int _model_id)
    {
        return this.GetBagItemByModelId(_model_id) != null || GetBodyItemByModelId(_model_id) != null;
    }
    /// <summary>
    /// Returns null when the model has no bag record.
    /// </summary>
    public HKItemDataL GetBagItemByModelId(int _model_id)
    {
        HKItemDataL ret = null;
        this.bagDatas.TryGetValue(_model_id, out ret);
        return ret;
    }
    /// <summary>
    /// Returns null when the model is not worn.
    /// </summary>
    public HKItemDataL GetBodyItemByModelId(int _model_id)
    {
        HKItemDataL ret = null;
        this.bodyDatas.TryGetValue(_model_id, out ret);
        return ret;
    }
    /// <summary>
    /// 检测是否存在更好的装备
    /// </summary>
    /// <returns></returns>
    public bool CheckBetterEquip_All_Tip()
    {
        // The dictionary is cleared before the gates below, so a closed module or an empty bag
        // leaves it empty instead of stale.
        betterEquipDict.Clear();
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.EquipDress)) 
        {
            return false;
        }
        List<HKItemDataL> bagEquip = getInBagEquip();
        // getInBagEquip returns null rather than an empty list when the bag holds no equipment.
        if (bagEquip == null)
        {
            return false;
        }

        for (int i = 0; i < bagEquip.Count; i++)
        {
            CheckBetterEquip_Single(bagEquip[i]);
        }
        // True when at least one slot gained a candidate.
        return betterEquipDict.Count > 0;
    }

    /// <summary>
    /// Adds the candidate to its slot only if it beats the worn item. Against a candidate already
    /// stored, CompareBetterEquip is called as (new, stored), so the stored one stays only if it
    /// wins strictly on power, or ties on power and wins on capacity. On a full tie, the
    /// later-checked item replaces it.
    /// </summary>
    public void CheckBetterEquip_Single(HKItemDataL _data)
    {
        if (IsBetter(_data))
        {
            if (betterEquipDict.ContainsKey(_data.itemModel.e_pos))
            {
                betterEquipDict[_data.itemModel.e_pos] = CompareBetterEquip(_data, betterEquipDict[_data.itemModel.e_pos]);
            }
            else
            {
                betterEquipDict.Add(_data.itemModel.e_pos, _data);
            }
        }
    }
    /// <summary>
    /// Rejects items above the hero's level or whose occupation_limit is not exactly the hero's
    /// occupation. An empty slot makes any remaining item better. Otherwise the candidate needs
    /// strictly higher power, or equal power and strictly higher capacity. Example: worn power 100
    /// capacity 5 against a candidate with 100 and 6 gives true; against 100 and 5 it gives false.
    /// </summary>
    public bool IsBetter(HKItemDataL _data)
    {
        if (_data.itemModel.grade_limit > HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level || HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation != _data.itemModel.occupation_limit)
        {
            return false;
        }
        HKItemDataL data = this.GetBodyItemByPosition(_data.itemModel.e_pos);
        if (data == null)
        {
            return true;
        }

        if (CompareBetterEquip(data, _data) == _data)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Power decides first and capacity breaks ties. When both are equal equip1 is returned, so the
    /// argument order matters to every caller.
    /// </summary>
    public HKItemDataL CompareBetterEquip(HKItemDataL equip1, HKItemDataL equip2)
    {
        if (equip2.itemModel.power > equip1.itemModel.power)
        {
            return equip2;
        }
        else if (equip2.itemModel.power == equip1.itemModel.power)
        {
            if (equip2.capacity > equip1.capacity)
            {
                return equip2;
            }
            else
            {
                return equip1;
            }
        }
        else
        {
            return equip1;
        }
    }
    /// <summary>
    /// Looks up the table row by id and applies the step-based check to it.
    /// </summary>
    public bool IsBetterForStep(int _itemId)
    {
        return IsBetterForStep(DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_itemId));
    }
    /// <summary>
    /// Checks class and step only, with no level limit. An empty slot gives true; otherwise the
    /// step must be strictly higher than the worn item's step, so an equal step gives false.
    /// </summary>
    public bool IsBetterForStep(table_item_model _data)
    {
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation != _data.occupation_limit)
        {
            return false;
        }
        HKItemDataL data = this.GetBodyItemByPosition(_data.e_pos);
        if (data == null)
        {
            return true;
        }
        return _data.step > data.itemModel.step;
    }
    /// <summary>
    /// 检测背包内是否有可使用道具 红点
    /// </summary>
    /// <returns></returns>
    public bool Usable()
    {
        this.canUseList.Clear();
        foreach (HKItemDataL item in this.bagDatas.Values)
        {
            if (this.CheckUseTip(item.itemModel))
            {
                this.canUseList.Add(item);
            }
        }
        return this.canUseList.Count > 0;
    }
    /// <summary>
    /// 检测使用道具红点
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    public bool CheckUseTip(table_item_model model)
    {
        int level = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
        if (!this.specialUesIds.Contains(model.id) && model.IsUse() && level >= model.grade_limit)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Bag records come first, then worn ones. A model that is both in the bag and worn appears
    /// twice, once per record.
    /// </summary>
    public List<HKItemDataL> GetItemsByKind(byte itemType)
    {
        List<HKItemDataL> ret = new List<HKItemDataL>();
        foreach (var keyValue in this.bagDatas)
        {
            if (keyValue.Value.itemModel.kind == itemType)
            {
                ret.Add(keyValue.Value);
            }
        }
        foreach (var keyValue in this.bodyDatas)
        {
            if (keyValue.Value.itemModel.kind == itemType)
            {
                ret.Add(keyValue.Value);
            }
        }
        return ret;
    }

    /// <summary>
    /// Adds the worn count to the bag count. Example: 2 in the bag and 1 worn gives 3. The merge
    /// checks use this, so worn items count as materials.
    /// </summary>
    public int GetCountByItemModelId(int _modelid)
    {
        int ret = GetBagCountByItemModelId(_modelid);
        HKItemDataL body = null;
        if (this.bodyDatas.TryGetValue(_modelid, out body))
        {
            ret += body.num;
        }
        return ret;
    }

    public int GetBagCountByItemModelId(int _modelid)
    {
        int ret = 0;
        HKItemDataL data = null;
        if (this.bagDatas.TryGetValue(_modelid, out data))
        {
            ret += data.num;
        }
        return ret;
    }

    /// <summary>
    /// 展示时装
    /// </summary>
    /// <param name="_fashion">false展示身穿装备，true展示时装,默认true</param>
    /// <returns></returns>
    public List<table_item_model> getAllViewBodyEquip(bool _fashion = true)
    {
        List<table_item_model> outList = new List<table_item_model>();
        HKFashionEquipVo equipvo;
        //切换武器
        equipvo = _fashion ? HKSingletonMonoBehaviour<HKFashionChestDataManager>.GetInstance().GetFashionPos(HKItemDefine.装备部位.时装武器) : null;
        // A shown fashion weapon replaces the worn weapon. Its kind_param is read as the item id
        // of the row to display.
        if (equipvo != null && equipvo.showAvatar)
        {
            var weaponmodel_time = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(equipvo.model.item_model_id);
            outList.Add(DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(int.Parse(weaponmodel_time.kind_param)));
        }
        else
        {
            var bodyWeapon = GetBodyItemByPosition(HKItemDefine.装备部位.武器);
            if (bodyWeapon != null)
            {
                outList.Add(bodyWeapon.itemModel);
            }
        }
        //切换手套
        equipvo = _fashion ? HKSingletonMonoBehaviour<HKFashionChestDataManager>.GetInstance().GetFashionPos(HKItemDefine.装备部位.时装护手) : null;
        // The glove slot works the same way, using the fashion gauntlet's kind_param as the row
        // id.
        if (equipvo != null && equipvo.showAvatar)
        {
            var weaponmodel_time = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(equipvo.model.item_model_id);
            outList.Add(DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(int.Parse(weaponmodel_time.kind_param)));
        }
        else
        {
            var bodyGlove = GetBodyItemByPosition(HKItemDefine.装备部位.手套);
            if (bodyGlove != null)
            {
                outList.Add(bodyGlove.itemModel);
            }
        }
        equipvo = _fashion ? HKSingletonMonoBehaviour<HKFashionChestDataManager>.GetInstance().GetFashionPos(HKItemDefine.装备部位.时装外套) : null;
        // A shown fashion coat supplies its body pieces through getItemsByFashionCoat, in place of
        // the four worn body slots.
        if (equipvo != null && equipvo.showAvatar)
        {
            var fasheicoat = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(equipvo.model.item_model_id);
            if (fasheicoat != null)
            {
                // An empty kind_param only logs an error, so the list gets no body pieces at all.
                if (string.IsNullOrEmpty(fasheicoat.kind_param))
                {
                    HKDebug.Error("时装衣服缺少其他部位.....", "HKDEBUG");
                }
                else
                {
                    outList.AddRange(DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().getItemsByFashionCoat(fasheicoat));
                }
            }
            else
            {
                HKDebug.Error("没有时装衣服 怎么显示.....", "HKDEBUG");
            }
        }
        else
        {
            // Chest, legs, shoes, helmet is the order these rows are appended. Empty slots are
            // skipped.
            List<HKItemDefine.装备部位> lists = new List<HKItemDefine.装备部位>();
            lists.Add(HKItemDefine.装备部位.胸甲);
            lists.Add(HKItemDefine.装备部位.腿甲);
            lists.Add(HKItemDefine.装备部位.鞋子);
            lists.Add(HKItemDefine.装备部位.头盔);
            HKItemDataL __EquipData = null;
            for (int i = 0; i < lists.Count; i++)
            {
                __EquipData=this.GetBodyItemByPosition(lists[i]);
                if (__EquipData != null)
                {
                    outList.Add(__EquipData.itemModel);
                }
            }
        }
        return outList;
    }

    /// <summary>
    /// Returns the first worn item whose rune row has skill_id equal to _spellId, paired with that
    /// row. The scan follows dictionary order, and the result is null when nothing matches.
    /// </summary>
    public RoleItemRuneElement GetItemRuneRandom(int _spellId)
    {
        var equipArr = GetItemsInBody();
        if (equipArr.Count > 0)
        {
            for (int i = 0; i < equipArr.Count; i++)
            {
                var equip = equipArr[i];
                int runeId = equip.runeId;
                var runeModel = DataBaseManager<HKItemRunneRandomDataManager, table_item_rune_random>.GetInstance().GetItemRuneRandomDataById(runeId);
                if (runeModel != null && runeModel.skill_id == _spellId)
                {
                    var element = new RoleItemRuneElement();
                    element.ItemRuneRandom = runeModel;
                    element.itemDataL = equip;
                    return element;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 获取所有坐骑、佣兵、翅膀碎片
    /// </summary>
    /// <returns></returns>
    public List<HKItemDataL> GetMaterialItems()
    {
        var l = new List<HKItemDataL>();
        HKItemDataL data = null;
        Dictionary<int, int> _ChipDic = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().GetMountChipDic();
        if (_ChipDic != null)
        {
            var enumerator = _ChipDic.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var keyValue = enumerator.Current;
                if(keyValue.Value <= 0)
                {
                    continue;
                }
                data = new HKItemDataL { itemModelId = keyValue.Key, num = keyValue.Value };
                l.Add(data);
            }
        }
        Dictionary<int, int> mercenDic = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenHunDic();
        if(mercenDic != null)
        {
            var enumerator = mercenDic.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var keyValue = enumerator.Current;
                if (keyValue.Value <= 0)
                {
                    continue;
                }
                data = new HKItemDataL { itemModelId = keyValue.Key, num = keyValue.Value };
                l.Add(data);
            }
        }
        Dictionary<int, int> _ChipWDic = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingChipDic();
        if (_ChipWDic != null)
        {
            var enumerator = _ChipWDic.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var keyValue = enumerator.Current;
                if (keyValue.Value <= 0)
                {
                    continue;
                }
                data = new HKItemDataL { itemModelId = keyValue.Key, num = keyValue.Value };
                l.Add(data);
            }
        }    
        return l;
    }

    /// <summary>
    /// 获取已拥有的背包道具
    /// </summary>
    /// <returns></returns>
    public List<HKItemDataL> GetItemsInBag()
    {
        // ToList gives a new list, so reordering it leaves the store alone. The records in it are
        // still the stored objects.
        return this.bagDatas.Values.ToList();
    }
    /// <summary>
    /// 获取穿戴上的身体道具
    /// </summary>
    /// <returns></returns>
    public List<HKItemDataL> GetItemsInBody()
    {
        return this.bodyDatas.Values.ToList();
    }
    /// <summary>
    /// Returns null, not an empty list, when no bag equipment sits in the given slots. The break
    /// adds each item once even if a slot is passed twice.
    /// </summary>
    public List<HKItemDataL> getInBagEquipByEquipPostions(params HKItemDefine.装备部位[] equipPostions)
    {
        List<HKItemDataL> retList = null;
        List<HKItemDataL> tmpList = this.bagDatas.Values.ToList();
        HKItemDefine.装备部位 equipPostion;
        HKItemDataL itemDataL = null;
        table_item_model itemModel = null;
        for (int i = 0; i < tmpList.Count; i++)
        {
            itemDataL = tmpList[i];
            itemModel = itemDataL.itemModel;
            if (!itemModel.IsEquip())
            {
                continue;
            }
            for (int j = 0; j < equipPostions.Length; j++)
            {
                equipPostion = equipPostions[j];
                if (itemModel.e_pos == equipPostion)
                {
                    if (retList == null)
                    {
                        retList = new List<HKItemDataL>();
                    }
                    retList.Add(itemDataL);
                    break;
                }
            }
        }
        return retList;
    }
    /// <summary>
    /// Returns null, not an empty list, when the bag has no equipment.
    /// </summary>
    public List<HKItemDataL> getInBagEquip()
    {
        List<HKItemDataL> retList = null;
        HKItemDataL itemDataL = null;
        table_item_model itemModel = null;
        foreach (var keyValue in this.bagDatas.Values)
        {
            itemDataL = keyValue;
            itemModel = itemDataL.itemModel;
            if (!itemModel.IsEquip())
            {
                continue;
            }
            if (retList == null)
            {
                retList = new List<HKItemDataL>();
            }
            retList.Add(itemDataL);
        }
        return retList;
    }
    /// <summary>
    /// Collects bag records whose table row has kind 4 and child_kind equal to gem_type.
    /// </summary>
    public List<HKItemDataL> getStoneByType(int gem_type)
    {
        List<HKItemDataL> retList = new List<HKItemDataL>();
        table_item_model itemModel = null;
        foreach(var keyValue in this.bagDatas)
        {
            itemModel = keyValue.Value.itemModel;
            if (itemModel.kind == 4 && itemModel.child_kind == gem_type)
            {
                retList.Add(keyValue.Value);
            }
        }
        // OrderBy is stable, and every kept record shares the same child_kind, so the
        // grade-descending order survives. Example: grades 2, 5, 3 come out as 5, 3, 2.
        retList = retList.OrderByDescending(l => l.grade).OrderBy(l => l.itemModel.child_kind).ToList();
        return retList;
    }

    /// <summary>
    /// Returns null, not an empty list, when every bag item is equipment.
    /// </summary>
    public List<HKItemDataL> getNotEquipItems()
    {
        List<HKItemDataL> retList = null;
        HKItemDataL itemDataL = null;
        table_item_model itemModel = null;
        foreach (var keyValue in this.bagDatas)
        {
            itemDataL = keyValue.Value;
            itemModel = itemDataL.itemModel;
            if (!itemModel.IsEquip())
            {
                if (retList == null)
                {
                    retList = new List<HKItemDataL>();
                }
                retList.Add(keyValue.Value);
            }
        }
        return retList;
    }
    /// <summary>
    /// 通过位置获取身上道具
    /// </summary>
    /// <param name="pos"></param>
    /// <returns></returns>
    public HKItemDataL GetBodyItemByPosition(HKItemDefine.装备部位 pos)
    {
        HKItemDataL ret = null;
        foreach (var item in this.bodyDatas.Values)
        {
            if (item.itemModel.e_pos == pos)
            {
                ret = item;
            }
        }
        return ret;
    }

    /// <summary>
    /// Sends nothing when the model id is neither in the bag nor worn: a bag item is put on, a worn
    /// one taken off. Only bag items can be sold or used through the requests below.
    /// </summary>
    public void reqUpdatePostion(int _model_id)
    {
        HKItemDataL data = null;
        // The bag is checked first. Either store's record is used only to log the name.
        if (this.bagDatas.TryGetValue(_model_id, out data) || this.bodyDatas.TryGetValue(_model_id, out data))
        {
            HKDebug.Log("点击了" + data.itemModel.name_i18n, "g", "HKDEBUG");
            HKRequestManager.getInstance().reqUpdatePostionItem(_model_id);
        }
    }
    /// <summary>
    /// Only a bag record allows the sale. num is passed on without being checked against the bag
    /// count, and the stores are left unchanged here.
    /// </summary>
    public void reqSaleItem(int _model_id, short num = 1)
    {
        HKItemDataL data = null;
        if (this.bagDatas.TryGetValue(_model_id, out data))
        {
            HKDebug.Log("出售装备:" + data.itemModel.name_i18n, "g", "HKDEBUG");
            HKRequestManager.getInstance().reqSaleItem(_model_id, num);
        }
    }
    /// <summary>
    /// Same gate as selling: nothing is sent unless the model is in the bag.
    /// </summary>
    public void reqUseItem(int _model_id, short num = 1)
    {
        HKItemDataL data = null;
        if (this.bagDatas.TryGetValue(_model_id, out data))
        {
            HKDebug.Log("使用道具:" + data.itemModel.name_i18n, "g", "HKDEBUG");
            HKRequestManager.getInstance().reqUseItem(_model_id, num);
        }
    }
    /// <summary>
    /// 获取传入套装类型身上的所有装备
    /// </summary>
    /// <param name="suitId"></param>
    /// <returns></returns>
    public Dictionary<HKItemDefine.装备部位, HKItemDataL> GetSuitEquipInBody(int suitGroup, int suitId)
    {
        List<HKItemDataL> bodyEquipList = this.bodyDatas.Values.ToList();
        Dictionary<HKItemDefine.装备部位, HKItemDataL> equips = new Dictionary<HKItemDefine.装备部位, HKItemDataL>();
        for (int i = 0; i < bodyEquipList.Count; i++)
        {
            HKItemDataL itemdata = bodyEquipList[i];
            if (itemdata.itemModel.kind == 10 && itemdata.SuitId == suitId)
            {
                equips.Add(itemdata.itemModel.e_pos, itemdata);
            }
        }
        return equips;
    }
    /// <summary>
    /// 获取身上套装中最小的阶数
    /// </summary>
    /// <returns></returns>
    public int GetMinSuitStep()
    {
        var list = this.GetItemsInBody();
        if (list == null || list.Count < 10)
        {
            return 0;
        }
        var step = 10000;
        for (int j = 0; j < list.Count; j++)
        {
            var itemDataL = list[j];
            if (step > itemDataL.itemModel.step)
            {
                step = itemDataL.itemModel.step;
            }
        }
        return step;
    }

    /// <summary>
    /// Counts worn items at or above _step. Example: worn steps 3, 5 and 6 with _step 5 give 2.
    /// </summary>
    public int GetCountBySuitStep(int _step)
    {
        int count = 0;
        var list = this.GetItemsInBody();
        for (int j = 0; j < list.Count; j++)
        {
            if (list[j].itemModel.step >= _step)
                count++;
        }
        return count;
    }
    /// <summary>
    /// 获取身上套装属性
    /// </summary>
    /// <returns></returns>
    public List<int> GetSuitProperty()
    {
        List<HKItemDataL> bodyEquipList = this.bodyDatas.Values.ToList();
        List<int> suitProperty = new List<int>();
        List<int> canAdds = new List<int>();
        for (int i = 0; i < bodyEquipList.Count; i++)
        {
            HKItemDataL itemdata = bodyEquipList[i];
            if (itemdata.SuitId == 0)
            {
                continue;
            }
            if(canAdds.Contains(itemdata.SuitId))
            {
                continue;
            }
            Dictionary<HKItemDefine.装备部位, HKItemDataL> d = this.GetSuitEquipInBody(0, itemdata.SuitId);
            if (d.Count >= itemdata.SuitModel.pro_act_num_one)
            {
                if (!suitProperty.Contains(itemdata.SuitModel.add_pro_id_one))
                {
                    suitProperty.Add(itemdata.SuitModel.add_pro_id_one);
                }
            }
            if (d.Count >= itemdata.SuitModel.pro_act_num_two)
            {
                if (!suitProperty.Contains(itemdata.SuitModel.add_pro_id_two))
                {
                    suitProperty.Add(itemdata.SuitModel.add_pro_id_two);
                }
            }
            if (d.Count >= itemdata.SuitModel.pro_act_num_three)
            {
                if (!suitProperty.Contains(itemdata.SuitModel.add_pro_id_three))
                {
                    suitProperty.Add(itemdata.SuitModel.add_pro_id_three);
                }
            }
            if (d.Count >= itemdata.SuitModel.pro_act_num_four)
            {
                if (!suitProperty.Contains(itemdata.SuitModel.add_pro_id_four))
                {
                    suitProperty.Add(itemdata.SuitModel.add_pro_id_four);
                }
            }
        }
        return suitProperty;
    }
    /// <summary>
    /// 返回背包剩余格子数
    /// </summary>
    /// <returns></returns>
    public int GetSurplusNum()
    {
        return this.maxNum - this.canUseNum;
    }
    /// <summary>
    /// 获取身上全部装备强化累计等级
    /// </summary>
    /// <returns></returns>
    public int GetBodyAllEquipStrengthenLevel()
    {
        int num = 0;
        var list = this.GetItemsInBody();
        for (int j = 0; j < list.Count; j++)
        {
            HKItemDataL itemDataL = list[j];
            if (itemDataL.itemModel.kind == 18)
                continue;
            num += itemDataL.strengthenGrade;
        }
        return num;
    }
    /// <summary>
    /// 根据阶数获取身上全部该阶装备
    /// </summary>
    /// <param name="_step"></param>
    /// <returns></returns>
    public List<HKItemDataL> getBodyEquipByStep(int _step)
    {
        List<HKItemDataL> retList = new List<HKItemDataL>();
        table_item_model itemModel = null;
        foreach (var keyValue in this.bodyDatas)
        {
            itemModel = keyValue.Value.itemModel;
            if (itemModel.step == _step)
            {
                retList.Add(keyValue.Value);
            }
        }
        return retList;
    }
    /// <summary>
    /// 获得身上最小阶数
    /// </summary>
    /// <returns></returns>
    public int GetBodyEquipMinStep()
    {
        // Starts above every step, so the lowest worn one is found. With nothing worn it is 1.
        int step = this.bodyDatas.Count > 0 ? int.MaxValue : 1;
        table_item_model itemModel = null;
        foreach(var keyValue in this.bodyDatas)
        {
            itemModel = keyValue.Value.itemModel;
            if (step > itemModel.step)
            {
                step = itemModel.step;
            }
        }
        return step;
    }
    /// <summary>
    /// 获取最大合成数量
    /// </summary>
    /// <param name="mergeModelId"></param>
    /// <returns></returns>
    public int GetMergeCountByMergeModel(int mergeModelId)
    {
        return GetMergeCountByMergeModel(DataBaseManager<HKItemCompositeManager, table_item_composite>.GetInstance().GetDataById(mergeModelId));
    }
    /// <summary>
    /// 获取最大合成数量
    /// </summary>
    /// <param name="mergeModel"></param>
    /// <returns></returns>
    public int GetMergeCountByMergeModel(table_item_composite mergeModel)
    {
        if (mergeModel == null)
        {
            return 0;
        }
        // Only the target id and type are taken from mergeModel. The materials come from the
        // recipe found again for that target, type and the hero's occupation.
        return this.GetMergeCountByTargetModelId(mergeModel.target_item_id, (HKCustomDefine.道具合成)mergeModel.type);
    }
    /// <summary>
    /// 获取最大合成数量
    /// </summary>
    /// <param name="_item_model_id"></param>
    /// <param name="_merge_type"></param>
    /// <returns></returns>
    public int GetMergeCountByTargetModelId(int _item_model_id, HKCustomDefine.道具合成 _merge_type)
    {
        int count = 0;
        table_item_composite data = DataBaseManager<HKItemCompositeManager, table_item_composite>.GetInstance().GetDataByItemId(_item_model_id, _merge_type, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation);
        if (data != null)
        {
            int minCount = int.MaxValue;
            int itemCount = 0;
            foreach (var pair in data.materials)
            {
                // Material id 1311 is counted from the hero's gold field instead of the item
                // stores.
                if (pair.Key == 1311)
                {
                    int heroGold = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold;
                    itemCount = Mathf.FloorToInt((float)heroGold / (float)pair.Value);
                    if (itemCount < minCount)
                    {
                        minCount = itemCount;
                    }
                }
                else
                {
                    // Uses bag plus worn counts, so worn items can be used as materials.
                    int curBagCount = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(pair.Key);
                    itemCount = Mathf.FloorToInt((float)curBagCount / (float)pair.Value);
                    if (itemCount < minCount)
                    {
                        minCount = itemCount;
                    }
                }
            }
            // Only an empty material list leaves the start value, and this turns it into 0.
            if (minCount == int.MaxValue)
            {
                minCount = 0;
            }
            count = minCount;
        }
        return count;
    }
    /// <summary>
    /// 判定背包可合成道具
    /// </summary>
    /// <returns></returns>
    public bool CheckMergeItemTip()
    {
        var items = GetItemsInBag();

        var occ_id = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        for (int i = 0; i < items.Count; i++)
        {
            var data = items[i];
            
            if (CheckMergeSingleItem(data.itemModel, occ_id))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Finds the recipe that uses this item as a material. Items whose occupation_limit is -1 pass
    /// -1; all others pass the hero's occupation. Every material must be held in at least the
    /// needed amount, counting gold for id 1311 and bag plus worn for the rest.
    /// </summary>
    public bool CheckMergeSingleItem(table_item_model _itemModel, int _occ_id)
    {
        table_item_composite itemModel = DataBaseManager<HKItemCompositeManager, table_item_composite>.GetInstance().GetDataByMaterialId(
            _itemModel.id,
             ((_itemModel.occupation_limit != -1) ? _occ_id : _itemModel.occupation_limit));
        if (itemModel != null)
        {
            bool canMerge = true;
            foreach (var pair in itemModel.materials)
            {
                int haveCount = 0;
                if (pair.Key == 1311)
                {
                    haveCount = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold;
                }
                else
                {
                    haveCount = GetCountByItemModelId(pair.Key);
                }
                if (pair.Value > haveCount)
                {
                    canMerge = false;
                }
            }
            if (canMerge)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// True on the first suit recipe that can be made at least once.
    /// </summary>
    public bool CheckMergeSuitTips()
    {
        int mergeCount = 0;
        List<table_item_composite> mergeData = DataBaseManager<HKItemCompositeManager, table_item_composite>.GetInstance().GetSuitMergeData();
        for (int i = 0; i < mergeData.Count; i++)
        {
            mergeCount = GetMergeCountByMergeModel(mergeData[i]);
            if (mergeCount > 0)
            {
                return true;
            }
        }
        return mergeCount > 0;
    }
    /// <summary>
    /// Returns false while the module is closed. Otherwise it is true on the first grade group
    /// whose recipes together can be made at least once.
    /// </summary>
    public bool CheckMergeGemTips()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Merge_Gem))
        {
            return false;
        }
        var list = DataBaseManager<HKItemCompositeManager, table_item_composite>.GetInstance().GetGemMergeData();
        int mergeCount = 0;
        foreach(var keyValue in list)
        {
            mergeCount = this.CheckMergeGemTipByGrade(keyValue.Key, keyValue.Value);
            if (mergeCount > 0)
            {
                return true;
            }
        }
        return mergeCount > 0;
    }
    /// <summary>
    /// Adds the maximum merge counts of all recipes in the grade group. Example: counts of 2 and 0
    /// give 2. A null list is replaced by the group stored under this grade.
    /// </summary>
    public int CheckMergeGemTipByGrade(int grade, List<table_item_composite> modelList = null)
    {
        if(modelList == null)
        {
            var list = DataBaseManager<HKItemCompositeManager, table_item_composite>.GetInstance().GetGemMergeData();
            modelList = list[grade];
        }
        int mergeCount = 0;
        for (int j = 0; j < modelList.Count; j++)
        {
            mergeCount += this.GetMergeCountByMergeModel(modelList[j]);
        }
        return mergeCount;
    }

    /// <summary>
    /// Same pattern as the gem check, using the rune module gate and the rune recipe groups.
    /// </summary>
    public bool CheckMergeRuneTips()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Merge_Rune))
        {
            return false;
        }
        var list = DataBaseManager<HKItemCompositeManager, table_item_composite>.GetInstance().GetRuneMergeData();
        int mergeCount = 0;
        foreach (var keyValue in list)
        {
            mergeCount = this.CheckMergeRuneTipByGrade(keyValue.Key, keyValue.Value);
            if (mergeCount > 0)
            {
                return true;
            }
        }
        return mergeCount > 0;
    }
    /// <summary>
    /// Adds the merge counts of a rune grade group. A null list is looked up by grade.
    /// </summary>
    public int CheckMergeRuneTipByGrade(int grade, List<table_item_composite> modelList = null)
    {
        if (modelList == null)
        {
            var list = DataBaseManager<HKItemCompositeManager, table_item_composite>.GetInstance().GetRuneMergeData();
            modelList = list[grade];
        }
        int mergeCount = 0;
        for (int j = 0; j < modelList.Count; j++)
        {
            mergeCount += this.GetMergeCountByMergeModel(modelList[j]);
        }
        return mergeCount;
    }
    /// <summary>
    /// Same pattern for 神炼合成 recipes. The group keys are not used, only the lists.
    /// </summary>
    public bool CheckMergeShenLianTips()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Merge_ShenLian))
        {
            return false;
        }
        var list = DataBaseManager<HKItemCompositeManager, table_item_composite>.GetInstance().GetNormorMergeData(HKCustomDefine.道具合成.神炼合成);
        int mergeCount = 0;
        foreach (var keyValue in list)
        {
            mergeCount = this.CheckMergeShenLianTipByGrade(keyValue.Value);
            if (mergeCount > 0)
            {
                return true;
            }
        }
        return mergeCount > 0;
    }
    /// <summary>
    /// A null list falls back to the group under the first key in Keys order.
    /// </summary>
    public int CheckMergeShenLianTipByGrade(List<table_item_composite> modelList = null)
    {
        if (modelList == null)
        {
            var list = DataBaseManager<HKItemCompositeManager, table_item_composite>.GetInstance().GetNormorMergeData(HKCustomDefine.道具合成.神炼合成);
            modelList = list[list.Keys.ToList()[0]];
        }
        int mergeCount = 0;
        for (int j = 0; j < modelList.Count; j++)
        {
            mergeCount += this.GetMergeCountByMergeModel(modelList[j]);
        }
        return mergeCount;
    }

    /// <summary>
    /// Same pattern for 升星合成 recipes behind their own module gate.
    /// </summary>
    public bool CheckMergeShengXingTips()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Merge_ShengXing))
        {
            return false;
        }
        var list = DataBaseManager<HKItemCompositeManager, table_item_composite>.GetInstance().GetNormorMergeData(HKCustomDefine.道具合成.升星合成);
        int mergeCount = 0;
        foreach (var keyValue in list)
        {
            mergeCount = this.CheckMergeShengXingTipByGrade(keyValue.Value);
            if (mergeCount > 0)
            {
                return true;
            }
        }
        return mergeCount > 0;
    }
    /// <summary>
    /// A null list falls back to the group under the first key in Keys order.
    /// </summary>
    public int CheckMergeShengXingTipByGrade(List<table_item_composite> modelList = null)
    {
        if (modelList == null)
        {
            var list = DataBaseManager<HKItemCompositeManager, table_item_composite>.GetInstance().GetNormorMergeData(HKCustomDefine.道具合成.升星合成);
            modelList = list[list.Keys.ToList()[0]];
        }
        int mergeCount = 0;
        for (int j = 0; j < modelList.Count; j++)
        {
            mergeCount += this.GetMergeCountByMergeModel(modelList[j]);
        }
        return mergeCount;
    }
    /// <summary>
    /// 获取所有图纸
    /// </summary>
    /// <returns></returns>
    public List<HKItemDataL> GetTuZhis()
    {
        List<HKItemDataL> retList = new List<HKItemDataL>();
        foreach (var keyValue in this.bagDatas.Values)
        {
            if (keyValue.itemModel.kind == 8 && keyValue.itemModel.child_kind == 2)
            {
                retList.Add(keyValue);
            }
        }
        return retList;
    }
}
