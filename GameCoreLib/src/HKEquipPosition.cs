/*
 * Holds per-slot equipment forging state, meaning strengthen, star, jinglian, gem and refine data.
 * It also holds value objects for refine entries, fashion items and typed property values, plus a
 * descriptor for property keys. Each member first reads its static XLua DelegateBridge; when that
 * bridge is non-null, methods and accessors hand the call to it and skip the C# body.
 * HKEquipPosition's Can_* checks read the slot's position and level fields and look up rows in
 * static DataBaseManager tables. They compare those rows with the hero's level, gold and item
 * counts from singleton managers, and Can_Up ORs all the checks together.
 */
using UnityEngine;

/// <summary>
/// One equipment slot's forging state. equip_position must be assigned before Can_Inlay is called,
/// because only that setter fills gem_slot_model.
/// </summary>
public class HKEquipPosition {
   /// <summary>
   /// Backing field written only through the equip_position setter, so gem_slot_model stays loaded
   /// for the same position.
   /// </summary>
   private HKItemDefine.装备部位 _equip_position;
   public bool is_save = true;
   public int strengthenLevel;
   public int exp;
   public int starLevel;
   public int starExp;
   public int jinglianLevel;
   /// <summary>
   /// gem_slot_1 to gem_slot_4 hold item model ids per slot. GetGemTotalLv counts only ids above 0,
   /// and Can_Inlay treats 0 as an empty slot.
   /// </summary>
   public int gem_slot_1;
   public int gem_slot_2;
   public int gem_slot_3;
   public int gem_slot_4;
   /// <summary>
   /// Loaded by the equip_position setter from the inlay table. It stays null until a position is
   /// assigned, and Can_Inlay dereferences it for every slot.
   /// </summary>
   public table_equip_postion_inlay gem_slot_model;
   /// <summary>
   /// refine_property_1 to refine_property_4 are created in the constructor, which ToString relies
   /// on when it calls ToString on each of them.
   /// </summary>
   public HKRefinePropertyVo refine_property_1;
   public HKRefinePropertyVo refine_property_2;
   public HKRefinePropertyVo refine_property_3;
   public HKRefinePropertyVo refine_property_4;
   /// <summary>
   /// The preview slots stay null until InstancePreview runs and go back to null after
   /// ClearPreview.
   /// </summary>
   public HKRefinePropertyVo refine_property_preview_1;
   public HKRefinePropertyVo refine_property_preview_2;
   public HKRefinePropertyVo refine_property_preview_3;
   public HKRefinePropertyVo refine_property_preview_4;
   public int shenlian_level;
   /// <summary>
   /// One static bridge per member. The two Can_ShenLian overloads have separate bridges (Hotfix0
   /// and Hotfix1), so each overload can be redirected on its own.
   /// </summary>
   private static XLua.DelegateBridge _c__Hotfix0_ctor;
   private static XLua.DelegateBridge __Hotfix0_InstancePreview;
   private static XLua.DelegateBridge __Hotfix0_ClearPreview;
   private static XLua.DelegateBridge __Hotfix0_get_equip_position;
   private static XLua.DelegateBridge __Hotfix0_set_equip_position;
   private static XLua.DelegateBridge __Hotfix0_GetGemSlotByIndex;
   private static XLua.DelegateBridge __Hotfix0_GetGemTotalLv;
   private static XLua.DelegateBridge __Hotfix0_GetShenLianName;
   private static XLua.DelegateBridge __Hotfix0_Can_Strengthen;
   private static XLua.DelegateBridge __Hotfix0_Can_ShengXing;
   private static XLua.DelegateBridge __Hotfix0_Can_JingLian;
   private static XLua.DelegateBridge __Hotfix0_Can_Inlay;
   private static XLua.DelegateBridge __Hotfix0_Can_Refine;
   private static XLua.DelegateBridge __Hotfix0_Can_ShenLian;
   private static XLua.DelegateBridge __Hotfix1_Can_ShenLian;
   private static XLua.DelegateBridge __Hotfix0_Can_Up;
   private static XLua.DelegateBridge __Hotfix0_ToString;
   public HKEquipPosition() {
      refine_property_1 = new HKRefinePropertyVo();
      refine_property_2 = new HKRefinePropertyVo();
      refine_property_3 = new HKRefinePropertyVo();
      refine_property_4 = new HKRefinePropertyVo();
      // In constructors the bridge runs after the C# field setup and does not replace it, unlike
      // in methods, where a non-null bridge skips the body.
      XLua.DelegateBridge a = _c__Hotfix0_ctor;
      a?.__Gen_Delegate_Imp50(this);
   }
   /// <summary>
   /// Each call replaces any earlier preview objects with fresh, default-valued ones.
   /// </summary>
   public void InstancePreview() {
      XLua.DelegateBridge a = __Hotfix0_InstancePreview;
      if (a != null) {
         a.__Gen_Delegate_Imp50(this);
         return;
      }

      refine_property_preview_1 = new HKRefinePropertyVo();
      refine_property_preview_2 = new HKRefinePropertyVo();
      refine_property_preview_3 = new HKRefinePropertyVo();
      refine_property_preview_4 = new HKRefinePropertyVo();
   }
   public void ClearPreview() {
      XLua.DelegateBridge a = __Hotfix0_ClearPreview;
      if (a != null) {
         a.__Gen_Delegate_Imp50(this);
         return;
      }

      refine_property_preview_1 = null;
      refine_property_preview_2 = null;
      refine_property_preview_3 = null;
      refine_property_preview_4 = null;
   }
   public HKItemDefine.装备部位 equip_position
   {
      get {
         XLua.DelegateBridge a = __Hotfix0_get_equip_position;
         if (a != null) {
            return a.__Gen_Delegate_Imp583(this);
         }

         return _equip_position;
      }

      set {
         XLua.DelegateBridge a = __Hotfix0_set_equip_position;
         if (a != null) {
            a.__Gen_Delegate_Imp584(this, value);
            return;
         }

         _equip_position = value;
         // The gem slot layout is reloaded by the position's integer value on every assignment, so
         // changing the position also changes the slot rules Can_Inlay uses.
         gem_slot_model = DataBaseManager<HKEquipPositionInlayManager, table_equip_postion_inlay>.GetInstance().GetDataByPosition((int) _equip_position);
      }
   }
   /// <summary>
   /// Indexes are 1-based. Any index outside 1 to 4 returns 0, which a caller cannot tell apart
   /// from an empty slot.
   /// </summary>
   public int GetGemSlotByIndex(int _ind) {
      XLua.DelegateBridge a = __Hotfix0_GetGemSlotByIndex;
      if (a != null) {
         return a.__Gen_Delegate_Imp294(this, _ind);
      }

      if (_ind == 1) return gem_slot_1;
      if (_ind == 2) return gem_slot_2;
      if (_ind == 3) return gem_slot_3;
      if (_ind == 4) return gem_slot_4;
      return 0;
   }
   /// <summary>
   /// Adds grade_limit from the item table for each slot with a positive id. Example: slot 1 has
   /// grade 3, slot 3 has grade 5, and the others are 0, so the result is 8. An id with no table
   /// row adds nothing.
   /// </summary>
   public int GetGemTotalLv() {
      XLua.DelegateBridge a = __Hotfix0_GetGemTotalLv;
      if (a != null) {
         return a.__Gen_Delegate_Imp263(this);
      }

      int startLevel = 0;
      if (this.gem_slot_1 > 0) {
         table_item_model model = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(gem_slot_1);
         if (model != null) {
            startLevel += model.grade_limit;
         }
      }

      if (this.gem_slot_2 > 0) {
         table_item_model model2 = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(gem_slot_2);
         if (model2 != null) {
            startLevel += model2.grade_limit;
         }
      }

      if (this.gem_slot_3 > 0) {
         table_item_model model3 = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(gem_slot_3);
         if (model3 != null) {
            startLevel += model3.grade_limit;
         }
      }

      if (this.gem_slot_4 > 0) {
         table_item_model model4 = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(gem_slot_4);
         if (model4 != null) {
            startLevel += model4.grade_limit;
         }
      }

      return startLevel;
   }
   public string GetShenLianName() {
      XLua.DelegateBridge a = __Hotfix0_GetShenLianName;
      if (a != null) {
         return a.__Gen_Delegate_Imp203(this);
      }

      // The row is keyed by position and the current shenlian_level. When no row exists for that
      // pair, the result is an empty string.
      table_equip_postion_shenlian model = DataBaseManager<HKEquipPositionShenLianManager, table_equip_postion_shenlian>.GetInstance().GetData((int) equip_position, shenlian_level);
      if (model != null) return model.prefix_name_i18n;
      return string.Empty;
   }
   /// <summary>
   /// True only when the module is open, an item is worn at this position, a next strengthen level
   /// exists, and the current level's row is met by the hero's level and gold. The current level
   /// must also stay under a cap derived from GetMinStrengthenLv.
   /// </summary>
   public bool Can_Strengthen() {
      XLua.DelegateBridge a = __Hotfix0_Can_Strengthen;
      if (a != null) {
         return a.__Gen_Delegate_Imp78(this);
      }

      if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Forge_Strengthen)) return false;

      if (HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(equip_position) == null) return false;

      // A missing row for strengthenLevel + 1 means there is no further level, so the check fails
      // early.
      var nextData = DataBaseManager<HKEquipPositionStrengthenManager, table_equip_postion_strengthen>.GetInstance().GetData((int) equip_position, strengthenLevel + 1);
      if (nextData == null) return false;

      // The current level's row carries the requirements for moving to the next level. If it is
      // null, the method falls through to false.
      var currencyData = DataBaseManager<HKEquipPositionStrengthenManager, table_equip_postion_strengthen>.GetInstance().GetData((int) equip_position, strengthenLevel);

      var lv = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;

      if (currencyData != null) {
         if (currencyData.role_level_limit > lv) return false;


         var gold = (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold);
         if (currencyData.gold <= gold) {
            var minLv = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetMinStrengthenLv();
            // The value is floored to a multiple of 5 and then always raised by 5. Example: a min
            // level of 7 gives 5 and then 10; a min level of 10 gives 10 and then 15. The cap is
            // therefore the next multiple of 5 strictly above the minimum.
            var dophinLv = (int)(Mathf.FloorToInt(minLv / 5.0f)) * 5;
            if (dophinLv % 5 == 0) dophinLv += 5;
            var curLv = this.strengthenLevel;
            // Example: with a cap of 10, a slot at level 9 may strengthen and a slot at level 10
            // may not.
            if (curLv >= dophinLv) return false;

            return true;
         }
      }



      return false;
   }
   /// <summary>
   /// Same gate order as Can_Strengthen, but with the star table, level_limit, and up to two item
   /// costs taken from the current star level's row instead of a level cap.
   /// </summary>
   public bool Can_ShengXing() {
      XLua.DelegateBridge a = __Hotfix0_Can_ShengXing;
      if (a != null) {
         return a.__Gen_Delegate_Imp78(this);
      }

      if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Forge_ShengXing)) return false;

      if (HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(equip_position) == null) return false;

      var nextData = DataBaseManager<HKEquipPositionShengXingManager, table_equip_postion_shengxing>.GetInstance().GetData((int) equip_position, starLevel + 1);
      if (nextData == null) return false;

      var currencyData = DataBaseManager<HKEquipPositionShengXingManager, table_equip_postion_shengxing>.GetInstance().GetData((int) equip_position, starLevel);

      var lv = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;

      if (currencyData != null) {
         if (currencyData.level_limit > lv) return false;

         var gold = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold;
         if (gold >= currencyData.gold) {
            // Each item requirement counts as met when its id or its count is 0. Otherwise the
            // hero's owned count of that item model must be at least the stated number.
            if (currencyData.need_item1 == 0 || currencyData.need_item1_num == 0 || HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(currencyData.need_item1) >= currencyData.need_item1_num) {
               if (currencyData.need_item2 == 0 || currencyData.need_item2_num == 0 || HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(currencyData.need_item2) >= currencyData.need_item2_num) {
                  return true;
               }
            }
         }
      }

      return false;
   }
   /// <summary>
   /// Same shape as Can_ShengXing, driven by the jinglian table and jinglianLevel.
   /// </summary>
   public bool Can_JingLian() {
      XLua.DelegateBridge a = __Hotfix0_Can_JingLian;
      if (a != null) {
         return a.__Gen_Delegate_Imp78(this);
      }

      if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Forge_JingLian)) return false;

      if (HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(equip_position) == null) return false;

      var nextData = DataBaseManager<HKEquipPositionJingLianManager, table_equip_postion_jinglian>.GetInstance().GetData((int) equip_position, jinglianLevel + 1);
      if (nextData == null) return false;

      var currencyData = DataBaseManager<HKEquipPositionJingLianManager, table_equip_postion_jinglian>.GetInstance().GetData((int) equip_position, jinglianLevel);

      var lv = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;

      if (currencyData != null) {
         if (currencyData.level_limit > lv) return false;

         var gold = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold;
         if (gold >= currencyData.gold) {
            if (currencyData.need_item1 == 0 || currencyData.need_item1_num == 0 || HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(currencyData.need_item1) >= currencyData.need_item1_num) {
               if (currencyData.need_item2 == 0 || currencyData.need_item2_num == 0 || HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(currencyData.need_item2) >= currencyData.need_item2_num) {
                  return true;
               }
            }
         }
      }

      return false;
   }
   /// <summary>
   /// True when any of slots 1 to 4 is either an open empty slot with a matching stone in the bag,
   /// or a filled slot for which the bag holds a stone of higher grade.
   /// </summary>
   public bool Can_Inlay() {
      XLua.DelegateBridge a = __Hotfix0_Can_Inlay;
      if (a != null) {
         return a.__Gen_Delegate_Imp78(this);
      }

      if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Forge_Inlay)) return false;

      if (HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(equip_position) == null) return false;

      EqiupPositionGemSlotVo gemSlot = null;
      int gemID = 0;
      var roleLv = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
      // Slots are checked in order 1 to 4, and the first slot that qualifies returns true.
      for (int i = 1; i <= 4; i++) {
         gemID = this.GetGemSlotByIndex(i);
         gemSlot = gem_slot_model.GetGemSlotVo(i);
         if (gemID <= 0) {
            // Only an id of exactly 0 is tested against the slot's open_level, so a locked empty
            // slot is skipped. A negative id goes straight to the stock check.
            if (gemID == 0 && gemSlot.open_level > roleLv) {
               continue;
            }

            // For an empty slot, any carried stone whose type matches the slot's gem_type is
            // enough.
            if (HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getStoneByType(gemSlot.gem_type).Count > 0) {
               return true;
            }
         }
         else {
            // For a filled slot, a carried stone must have a strictly higher grade_limit than the
            // inlaid gem, so an equal grade does not count. A gem id with no item row is skipped.
            var gemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById((int)gemID);
            if (gemModel != null) {
               var data = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getStoneByType(gemSlot.gem_type);
               for (int j = 0; j < data.Count; j++) {
                  if (data[j].itemModel.grade_limit > gemModel.grade_limit) {
                     return true;
                  }
               }
            }
         }
      }

      return false;
   }
   /// <summary>
   /// The refine config is keyed by position only, not by level, so one row sets the item and count
   /// for every refine.
   /// </summary>
   public bool Can_Refine() {
      XLua.DelegateBridge a = __Hotfix0_Can_Refine;
      if (a != null) {
         return a.__Gen_Delegate_Imp78(this);
      }

      if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Forge_Refine)) return false;

      if (HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(equip_position) == null) return false;

      var itemData = DataBaseManager<HKEquipPositionRefineManager, table_equip_postion_xilian_config>.GetInstance().GetData((int) equip_position);

      if (itemData == null) return false;

      int itemCount = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(itemData.need_item_id);
      // Only nolock_stone_num is compared with the owned count of need_item_id.
      if (itemCount >= itemData.nolock_stone_num) {
         return true;
      }

      return false;
   }
   /// <summary>
   /// On success targetModel holds the next shenlian row. On any failure of the C# path it stays
   /// null.
   /// </summary>
   public bool Can_ShenLian(out table_equip_postion_shenlian targetModel) {
      XLua.DelegateBridge a = __Hotfix0_Can_ShenLian;
      if (a != null) {
         return a.__Gen_Delegate_Imp1548(this, out targetModel);
      }

      targetModel = null;
      if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Forge_ShenLian)) return false;

      if (HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(equip_position) == null) return false;

      var nextData = DataBaseManager<HKEquipPositionShenLianManager, table_equip_postion_shenlian>.GetInstance().GetData((int) equip_position, shenlian_level + 1);
      if (nextData == null) return false;

      // The cost is read from the next level's row, whereas the strengthen, star and jinglian
      // checks read the current level's row.
      var needNum = nextData.need_item_num;
      var itemNum = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(nextData.need_item_id);
      if (needNum <= itemNum) {

         targetModel = nextData;
         return true;
      }

      return false;
   }

   /// <summary>
   /// Delegates to the out overload and discards the row. Each overload checks its own bridge
   /// first.
   /// </summary>
   public bool Can_ShenLian() {
      XLua.DelegateBridge a = __Hotfix1_Can_ShenLian;
      if (a != null) {
         return a.__Gen_Delegate_Imp78(this);
      }

      table_equip_postion_shenlian targetModel = null;
      return Can_ShenLian(out targetModel);
   }

   public bool Can_Up() {
      XLua.DelegateBridge a = __Hotfix0_Can_Up;
      if (a != null) {
         return a.__Gen_Delegate_Imp78(this);
      }

      // Evaluation stops at the first true result. For example, if Can_Strengthen is true, none of
      // the other checks run.
      return Can_Strengthen() || Can_JingLian() || Can_Inlay() || Can_Refine() || Can_ShenLian() || Can_ShengXing();
   }

   public override string ToString() {
      XLua.DelegateBridge a = __Hotfix0_ToString;
      if (a != null) {
         return a.__Gen_Delegate_Imp203(this);
      }

      // Reads the backing field directly, so a bridge on the equip_position getter does not affect
      // this output.
      return "HKEquipPosition| " + _equip_position + "|" + refine_property_1.ToString() + "|" + refine_property_2.ToString() + "|" + refine_property_3.ToString() + "|" + refine_property_4.ToString();
   }

}
/// <summary>
/// One refine entry made of a property key, a color and a value. All three default to 0.
/// </summary>
public class HKRefinePropertyVo {
   public int refine_property_key;
   public int refine_property_color;
   public int refine_property_value;
   private static XLua.DelegateBridge _c__Hotfix0_ctor;
   private static XLua.DelegateBridge __Hotfix0_ToString;
   private static XLua.DelegateBridge __Hotfix0_GetFightValue;
   public HKRefinePropertyVo() {
      XLua.DelegateBridge a = _c__Hotfix0_ctor;
      a?.__Gen_Delegate_Imp50(this);
   }
   public override string ToString() {
      XLua.DelegateBridge a = __Hotfix0_ToString;
      if (a != null) {
         return a.__Gen_Delegate_Imp203(this);
      }

      return "HKRefinePropertyVo| " + refine_property_key + "|" + refine_property_color + "|" + refine_property_value;
   }

   /// <summary>
   /// Multiplies the value by the power config's exchange_value for the key. Example: a value of
   /// 120 with exchange_value 0.5 gives 60. A missing config row gives 0.
   /// </summary>
   public float GetFightValue() {
      XLua.DelegateBridge a = __Hotfix0_GetFightValue;
      if (a != null) {
         return a.__Gen_Delegate_Imp222(this);
      }

      float value = 0;
      var model = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(refine_property_key);
      if (model != null) {
         // int.MaxValue is treated as having no value. The default of 0 still passes this test and
         // yields 0.
         if (refine_property_value != int.MaxValue) {
            value = refine_property_value * model.exchange_value;
         }
      }

      return value;
   }
}
/// <summary>
/// One fashion item's state, holding its table row, worn position, refine level and chips used.
/// </summary>
public class HKFashionEquipVo {
   public table_fashion model;
   public int position;
   public int refineLevel;
   public int useChipNum;
   public bool showAvatar = true;
   private static XLua.DelegateBridge _c__Hotfix0_ctor;
   private static XLua.DelegateBridge __Hotfix0_GetPrecent;
   private static XLua.DelegateBridge __Hotfix0_InBody;
   private static XLua.DelegateBridge __Hotfix0_GetEquipModel;
   private static XLua.DelegateBridge __Hotfix0_ToString;
   public HKFashionEquipVo() {
      XLua.DelegateBridge a = _c__Hotfix0_ctor;
      a?.__Gen_Delegate_Imp50(this);
   }
   /// <summary>
   /// The share of required chips already used, floored to two decimals. Example: 7 of 30 gives
   /// 23.33, floored to 23, which becomes 0.23. A null model gives 0.
   /// </summary>
   public float GetPrecent() {
      XLua.DelegateBridge a = __Hotfix0_GetPrecent;
      if (a != null) {
         return a.__Gen_Delegate_Imp222(this);
      }

      if (model == null) return 0;
      return Mathf.FloorToInt(useChipNum / (float) model.chip_item_num * 100) / 100.0f;
   }
   /// <summary>
   /// Only positions 11, 12 and 13 count as worn. Any other number, including the default 0, does
   /// not.
   /// </summary>
   public bool InBody() {
      XLua.DelegateBridge a = __Hotfix0_InBody;
      if (a != null) {
         return a.__Gen_Delegate_Imp78(this);
      }

      return position == 11 || position == 12 || position == 13; //时装部位 
   }
   public table_item_model GetEquipModel() {
      XLua.DelegateBridge a = __Hotfix0_GetEquipModel;
      if (a != null) {
         return a.__Gen_Delegate_Imp1330(this);
      }

      // model must be non-null, since its item_model_id is read here. A failed lookup is logged
      // but still returns null, so callers must check the result.
      var _model = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById((int) (model.item_model_id));
      if (_model == null) {
         HKDebug.Error("获取装备基础信息失败 = " + model.item_model_id);
      }
      return _model;
   }
   public override string ToString() {
      XLua.DelegateBridge a = __Hotfix0_ToString;
      if (a != null) {
         return a.__Gen_Delegate_Imp203(this);
      }

      return "HKRefinePropertyVo| " + model.id + "|" + position + "|" + refineLevel + "|" + showAvatar;
   }

}
/// <summary>
/// Holds one numeric property in whichever of three typed slots was set. A slot still at its type's
/// MaxValue counts as unset.
/// </summary>
public class HKProperty {
   public int propertyKey;
   private static XLua.DelegateBridge _c__Hotfix0_ctor;
   private static XLua.DelegateBridge _c__Hotfix1_ctor;
   private static XLua.DelegateBridge __Hotfix0_get_strValue;
   private static XLua.DelegateBridge __Hotfix0_SetPropertyValue;
   private static XLua.DelegateBridge __Hotfix0_SetPropertyValueByValueType;
   private static XLua.DelegateBridge __Hotfix0_GetPropertyValue;
   private static XLua.DelegateBridge __Hotfix0_GetFightValue;
   public HKProperty() {
      XLua.DelegateBridge a = _c__Hotfix0_ctor;
      a?.__Gen_Delegate_Imp50(this);
   }
   /// <summary>
   /// Stores the key before the bridge runs, so a bridge sees the key already assigned.
   /// </summary>
   public HKProperty(int _propertyKey) {
      propertyKey = _propertyKey;
      XLua.DelegateBridge a = _c__Hotfix1_ctor;
      a?.__Gen_Delegate_Imp254(this, _propertyKey);
   }
   /// <summary>
   /// Returns the first set slot, checked in the order int, long, float. Floats use "0.###", so
   /// 1.23456 gives "1.235". When no slot is set, the result is an empty string.
   /// </summary>
   public string strValue {
      get {
         XLua.DelegateBridge a = __Hotfix0_get_strValue;
         if (a != null) {
            return a.__Gen_Delegate_Imp203(this);
         }

         var strValue = string.Empty;
         if (this.int_value != int.MaxValue) {
            strValue = int_value + string.Empty;
         }
         else if (this.long_value != long.MaxValue) {
            strValue = long_value + string.Empty;
         }
         else if (float_value != float.MaxValue) {
            strValue = float_value.ToString("0.###");
         }

         return strValue;
      }
   }
   /// <summary>
   /// Chooses a slot by the runtime type of p_value. Types other than int, float and long are
   /// ignored.
   /// </summary>
   public void SetPropertyValue(object p_value) {
      XLua.DelegateBridge a = __Hotfix0_SetPropertyValue;
      if (a != null) {
         a.__Gen_Delegate_Imp191(this, p_value);
         return;
      }

      // p_value must not be null, because GetType is called on it.
      var valueType = p_value.GetType();
      var strValue = p_value.ToString();
      // Only the matching slot is written and the others are left as they were. Readers check int
      // first, so an int that was set earlier keeps winning over a later float.
      if (valueType.Equals(typeof(int))) {
         int.TryParse(strValue, out int_value);
      }
      else if (valueType.Equals(typeof(float))) {
         float.TryParse(strValue, out float_value);
      }
      else if (valueType.Equals(typeof(long))) {
         long.TryParse(strValue, out long_value);
      }
   }
   public void SetPropertyValueByValueType(object _p_value) {
      XLua.DelegateBridge a = __Hotfix0_SetPropertyValueByValueType;
      if (a != null) {
         a.__Gen_Delegate_Imp191(this, _p_value);
         return;
      }

      // The slot is chosen from the key's registered value type instead of p_value's runtime type.
      // An unregistered key returns without writing anything.
      var propertyInfo = HKSpritePropertyDefine.GetPropertyType(this.propertyKey);
      if (propertyInfo == null) return;
      string strValue = _p_value.ToString();
      // Parse throws FormatException on text that does not fit the type. For example, "2.5" fails
      // for Int_Type. A value type outside the three cases writes nothing.
      switch (propertyInfo.valueType) {
      case HKPropertyType.ValueType.Int_Type:
         int_value = int.Parse(strValue);
         break;
      case HKPropertyType.ValueType.Float_Type:
         float_value = float.Parse(strValue);
         break;
      case HKPropertyType.ValueType.Long_Type:
         long_value = long.Parse(strValue);
         break;
      }
   }
   /// <summary>
   /// Returns the first set slot as a double, checked in the order int, float, long. When no slot
   /// is set, the result is 0.
   /// </summary>
   public double GetPropertyValue() {
      XLua.DelegateBridge a = __Hotfix0_GetPropertyValue;
      if (a != null) {
         return a.__Gen_Delegate_Imp512(this);
      }

      double propertyValue = 0.0d;
      if (this.int_value != int.MaxValue) {
         propertyValue = int_value;
      }
      else if (this.float_value != float.MaxValue) {
         propertyValue = float_value;
      }
      else if (this.long_value != long.MaxValue) {
         propertyValue = long_value;
      }

      return propertyValue;
   }
   /// <summary>
   /// Scales the first set slot, checked in the order int, long, float, by the power config's
   /// exchange_value for propertyKey. A missing config row or no set slot gives 0.
   /// </summary>
   public float GetFightValue() {
      XLua.DelegateBridge a = __Hotfix0_GetFightValue;
      if (a != null) {
         return a.__Gen_Delegate_Imp222(this);
      }

      float value = 0;
      var model = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(propertyKey);
      if (model != null) {
         if (int_value != int.MaxValue) {
            value = int_value * model.exchange_value;
         }
         else if (long_value != long.MaxValue) {
            value = long_value * model.exchange_value;
         }
         else if (float_value != float.MaxValue) {
            value = float_value * model.exchange_value;
         }
      }

      return value;
   }
   /// <summary>
   /// MaxValue sentinels mark each slot as unset until a setter writes it.
   /// </summary>
   private int int_value = int.MaxValue;
   private long long_value = long.MaxValue;
   private float float_value = float.MaxValue;
}
public partial class HKPropertyType {
   /// <summary>
   /// Tells SetPropertyValueByValueType which typed slot of HKProperty to parse into.
   /// </summary>
   public enum ValueType {
      Int_Type = 1,
      Float_Type = 2,
      Long_Type = 3,
   };

   private int _key;
   private string _keyname;
   private ValueType _valueType;
   private bool _ShowTip; //属性是否需要弹出详细信息
   private HKTreaSureDefine.TreaSureType _treaSureType;
   private static XLua.DelegateBridge _c__Hotfix0_ctor;
   private static XLua.DelegateBridge _c__Hotfix1_ctor;
   private static XLua.DelegateBridge _c__Hotfix2_ctor;
   private static XLua.DelegateBridge __Hotfix0_get_key;
   private static XLua.DelegateBridge __Hotfix0_set_key;
   private static XLua.DelegateBridge __Hotfix0_get_keyname;
   private static XLua.DelegateBridge __Hotfix0_set_keyname;
   private static XLua.DelegateBridge __Hotfix0_get_valueType;
   private static XLua.DelegateBridge __Hotfix0_set_valueType;
   private static XLua.DelegateBridge __Hotfix0_get_ShowTip;
   private static XLua.DelegateBridge __Hotfix0_set_ShowTip;
   private static XLua.DelegateBridge __Hotfix0_set_TreaSureType;
   private static XLua.DelegateBridge __Hotfix0_get_TreaSureType;
   private static XLua.DelegateBridge __Hotfix0_toString;
   public HKPropertyType() {
      XLua.DelegateBridge a = _c__Hotfix0_ctor;
      a?.__Gen_Delegate_Imp50(this);
   }
   /// <summary>
   /// This overload always uses Int_Type, so a key built with it is parsed as an int by
   /// SetPropertyValueByValueType.
   /// </summary>
   public HKPropertyType(int key, string keyname, bool _showTip = false, HKTreaSureDefine.TreaSureType tsType = HKTreaSureDefine.TreaSureType.None) {
      _key = key;
      _keyname = keyname;
      _valueType = ValueType.Int_Type;
      _ShowTip = _showTip;
      _treaSureType = tsType;
      // Keys with a treasure type other than None are registered in
      // HKSpritePropertyDefine.TreasureMappingDict through DictionaryExpand.TryAdd during
      // construction.
      if (tsType != HKTreaSureDefine.TreaSureType.None) {
         DictionaryExpand.TryAdd(HKSpritePropertyDefine.TreasureMappingDict, key, _treaSureType);
      }

      XLua.DelegateBridge a = _c__Hotfix1_ctor;
      a?.__Gen_Delegate_Imp1553(this, key, keyname, _showTip, tsType);
   }
   /// <summary>
   /// Same as the other overload except that the caller chooses the value type.
   /// </summary>
   public HKPropertyType(int key, string keyname, ValueType valueType, bool _showTip = false, HKTreaSureDefine.TreaSureType tsType = HKTreaSureDefine.TreaSureType.None) {
      _key = key;
      _keyname = keyname;
      _valueType = valueType;
      _ShowTip = _showTip;
      _treaSureType = tsType;
      if (tsType != HKTreaSureDefine.TreaSureType.None) {
         DictionaryExpand.TryAdd(HKSpritePropertyDefine.TreasureMappingDict, key, _treaSureType);
      }

      XLua.DelegateBridge a = _c__Hotfix2_ctor;
      a?.__Gen_Delegate_Imp1554(this, key, keyname, valueType, _showTip, tsType);
   }
   public int key
   {
      get {
         XLua.DelegateBridge a = __Hotfix0_get_key;
         if (a != null) {
            return a.__Gen_Delegate_Imp263(this);
         }

         return _key;
      }

      set {
         XLua.DelegateBridge a = __Hotfix0_set_key;
         if (a != null) {
            a.__Gen_Delegate_Imp254(this, value);
            return;
         }

         _key = value;
      }
   }
   public string keyname
   {
      get {
         XLua.DelegateBridge a = __Hotfix0_get_keyname;
         if (a != null) {
            return a.__Gen_Delegate_Imp203(this);
         }

         return _keyname;
      }

      set {
         XLua.DelegateBridge a = __Hotfix0_set_keyname;
         if (a != null) {
            a.__Gen_Delegate_Imp191(this, value);
            return;
         }

         _keyname = value;
      }
   }
   public ValueType valueType
   {
      get {
         XLua.DelegateBridge a = __Hotfix0_get_valueType;
         if (a != null) {
            return a.__Gen_Delegate_Imp1549(this);
         }

         return _valueType;
      }

      set {
         XLua.DelegateBridge a = __Hotfix0_set_valueType;
         if (a != null) {
            a.__Gen_Delegate_Imp1550(this, value);
            return;
         }

         _valueType = value;
      }
   }
   public bool ShowTip
   {
      get {
         XLua.DelegateBridge a = __Hotfix0_get_ShowTip;
         if (a != null) {
            return a.__Gen_Delegate_Imp78(this);
         }

         return _ShowTip;
      }

      set {
         XLua.DelegateBridge a = __Hotfix0_set_ShowTip;
         if (a != null) {
            a.__Gen_Delegate_Imp214(this, value);
            return;
         }

         _ShowTip = value;
      }
   }
   public HKTreaSureDefine.TreaSureType TreaSureType
   {
      get {
         XLua.DelegateBridge a = __Hotfix0_get_TreaSureType;
         if (a != null) {
            return a.__Gen_Delegate_Imp1552(this);
         }

         return _treaSureType;
      }

      // Changing TreaSureType afterwards updates only this field. The mapping dictionary keeps the
      // type given at construction.
      set {
         XLua.DelegateBridge a = __Hotfix0_set_TreaSureType;
         if (a != null) {
            a.__Gen_Delegate_Imp1551(this, value);
            return;
         }

         _treaSureType = value;
      }
   }
   /// <summary>
   /// This lowercase method does not override object.ToString, so string conversion of an instance
   /// does not call it.
   /// </summary>
   public string toString() {
      XLua.DelegateBridge a = __Hotfix0_toString;
      if (a != null) {
         return a.__Gen_Delegate_Imp203(this);
      }

      return "{" + _keyname + ":" + _key + "}";
   }
}
