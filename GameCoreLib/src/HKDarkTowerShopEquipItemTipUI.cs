/*
 * Fills an equipment tooltip from an item model: a header with icon, name, grade, slot and power,
 * then a stack of stat sections. SetData resets totalHeight and calls the section builders in a
 * fixed order. Each shown section gets totalHeight by reference, so that order decides the running
 * height each one sees. The enhance, refine, star-up, gem, purify and polish sections read the
 * player's slot state for the model's e_pos, not the model itself. They hide when the position is
 * not a body slot or the slot has nothing to show. An optional owned-item record drives the worn
 * marker and the upgrade indicator.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class HKDarkTowerShopEquipItemTipUI : MonoBehaviour
{
    public UISlider sliderBar;
    public UILabel equipNameLabel;
    public UILabel equipJieLabel;
    public UILabel equipPowerLabel;
    public UILabel equipPosLabel;
    public UISprite bodySp;
    public UISprite iconSp;
    public UISprite qualitySp;
    /// <summary>
    /// Upgrade indicator. It is enabled only when the owned record is in the bag and has more power
    /// than the item worn at the same position.
    /// </summary>
    public UISprite compareSp;
    public UILabel descLabel;

    /// <summary>
    /// Holds one arrow sprite per base stat row when nowType is not 0. ArrowClone is the template
    /// passed to the grid helper for new arrows.
    /// </summary>
    public UIGrid Grid;
    public GameObject ArrowClone;

    public HKEquipTipPropertyItem basePropertyInfo;
    public HKEquipTipPropertyItem suitPropertyInfo;
    public HKEquipTipPropertyItem strengthenPropertyInfo;
    public HKEquipTipPropertyItem gemPropertyInfo;
    public HKEquipTipPropertyItem refinePropertyInfo;
    public HKEquipTipPropertyItem shenlianPropertyInfo;
    public HKEquipTipPropertyItem jinglianPropertyInfo;
    public HKEquipTipPropertyItem shengxingPropertyInfo;
    public HKEquipTipPropertyItem saleInfo;


    /// <summary>
    /// Set only by SetData(HKItemDataL) and cleared by ClearData. The model-only overload keeps
    /// whatever record was stored before, and that record still drives the worn marker and the
    /// upgrade indicator.
    /// </summary>
    private HKItemDataL itemData;
    private table_item_model item_model;
    public float fightValue = 0;
    /// <summary>
    /// Running height shared with the sections through ref. SetData sets it to 0 before the first
    /// section is built.
    /// </summary>
    private float totalHeight = 0;
    /// <summary>
    /// Arrow mode for the base stat rows. 0 hides the arrow grid, 1 uses DC_UI_Icon_Arrow and 2
    /// uses DC_UI_Icon_Arrow_Red. Any other value shows the grid with an empty sprite name.
    /// </summary>
    private int nowType = 0;


    /// <summary>
    /// Stores the owned record and renders its model with mode 0, so no comparison arrows appear.
    /// </summary>
    public void SetData(HKItemDataL _data)
    {
        itemData = _data;
        SetData(itemData.itemModel);
    }

    public void SetData(table_item_model _model, int type = 0)
    {
        item_model = _model;
        nowType = type;

        totalHeight = 0;

        SetTopInfo();

        SetBasePropertyInfo();

        SetSuitPropertyInfo();

        SetStrengthenPropertyInfo();

        SetJingLianPropertyInfo();

        SetShengXingPropertyInfo();

        SetGemPropertyInfo();
        SetRefinePropertyInfo();
        SetShenLianPropertyInfo();
        sliderBar.value = 0;
    }

    public void SetTopInfo()
    {
        HKIconManager.SetImage(iconSp, HKAtlasDefine.ITEM_ICON_N, item_model.icon, false);
        equipNameLabel.text = HKItemDefine.ColoringByQuality(item_model.name_i18n, item_model.grade);
        // The worn marker needs a stored owned record. A model-only tooltip with no record hides
        // it.
        if (itemData != null && itemData.inBody)
        {
            bodySp.gameObject.SetActive(true);
        }
        else
        {
            bodySp.gameObject.SetActive(false);
        }
        HKIconManager.SetImage(qualitySp, HKAtlasDefine.COMMON_ICON_N,
            HKItemDefine.GetQualityImage(item_model.grade), false);

        // Attaches the quality effect to the icon's parent at one depth above the icon, so it
        // draws over the icon. The asset path is FX/UI/ plus the model's special_effects name.
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().ShowUIItemQualityEffect(iconSp.transform.parent, "FX/UI/" + item_model.special_effects, true, iconSp.depth + 1);
        equipJieLabel.text =
            HKItemDefine.ColoringByQuality(string.Format("Grade {0}", item_model.step),
                item_model.grade);
        equipPosLabel.text = HKItemDefine.GetEquipPosName(item_model.e_pos);
        equipPowerLabel.text = item_model.power.ToString();
    }

    public void SetDescInfo()
    {
        // Regex.Unescape turns escape sequences held in the text, such as \n, into real
        // characters. The next line then overwrites totalHeight with the label height plus 35,
        // dropping any height added before.
        descLabel.text = Regex.Unescape(item_model.des_i18n);
        totalHeight = descLabel.height + 35;
    }

    /// <summary>
    /// Builds two parallel newline-joined columns, names and values, first from the fixed stats and
    /// then from the percent stats, so row i of one column matches row i of the other. It then sets
    /// up the arrows and the upgrade indicator before passing both columns on.
    /// </summary>
    public void SetBasePropertyInfo()
    {
        var strMaster = "";
        var strMaster2 = "";
        var num = 0;
        var icon = "";

        var baseProperty_s = item_model.baseProperty;
        for (var i = 0; i < baseProperty_s.Count; i++)
        {
            var property = baseProperty_s[i];
            var pType = HKSpritePropertyDefine.GetPropertyType(property.propertyKey);
            strMaster += pType.keyname + "\n";

            // Fixed stats show their preformatted strValue as is.
            strMaster2 += property.strValue + "\n";
        }

        var percentProperty_s = item_model.percentProperty;
        for (var i = 0; i < percentProperty_s.Count; i++)
        {
            var property = percentProperty_s[i];
            var pType = HKSpritePropertyDefine.GetPropertyType(property.propertyKey);
            strMaster += pType.keyname + "\n";

            // Percent stats divide the fight value by 100, so a value of 1250 shows as 12.5%.
            strMaster2 += property.GetFightValue() / 100f + "%\n";
        }

        num = 0;
        // num is the total row count. For example, 3 fixed stats plus 2 percent stats give 5
        // arrows, one beside each row.
        num = baseProperty_s.Count + percentProperty_s.Count;

        if (nowType == 0)
        {
            Grid.gameObject.SetActive(false);
        }
        else
        {
            icon = "";
            if (nowType == 1)
                icon = "DC_UI_Icon_Arrow";
            else if (nowType == 2)
                icon = "DC_UI_Icon_Arrow_Red";

            // With no stat rows, the grid keeps its previous active state and children.
            if (num > 0)
            {
                Grid.gameObject.SetActive(true);

                var itemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(Grid.gameObject);
                for (var i = 0; i < num; i++)
                {
                    var remindObj =
                        HKSingletonInst<HKNGUIGridTools>.GetInstance()
                            .GetNewItemObj(itemList, Grid.gameObject, ArrowClone);
                    var pItem = remindObj.GetComponent<UISprite>();
                    pItem.spriteName = icon;
                }
                // Once the loop has taken one object per row, the list goes to UnActiveUnuseItem.
                // Reposition then lays the arrows out.
                HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(itemList);
                Grid.Reposition();
            }
        }
        compareSp.enabled = false;
        if (itemData == null)
        {
            compareSp.enabled = false;
        }
        else
        {
            // Only bag items are compared. An item must be worn at the same position and must have
            // strictly lower power. For example, worn 900 against 1000 enables the indicator,
            // while 1000 against 1000 does not.
            if(itemData.inBag)
            {
                var BodyItem = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(itemData.itemModel.e_pos);
                if (BodyItem != null)
                {
                    compareSp.enabled = BodyItem.itemModel.power < item_model.power;
                }
            }
        }
        basePropertyInfo.SetData("Basic stats", strMaster, strMaster2, ref totalHeight);
    }

    public void SetSuitPropertyInfo()
    {
        var phaseLev = item_model.step;
        // The suit row is looked up by the model's occupation_limit and step for a set of 10, and
        // no row hides the section. Values always show as HP, ATK and DEF in that order.
        var data =
            DataBaseManager<HKEquipSuitManager, table_equip_suit>.GetInstance().GetDataByStep(item_model.occupation_limit, item_model.step, 10);
        var strMaster = "";
        var strMaster2 = "";
        if (data == null)
        {
            suitPropertyInfo.gameObject.SetActive(false);
            return;
        }
        strMaster += "HP\n";
        strMaster += "ATK\n";
        strMaster += "DEF\n";

        strMaster2 = "";
        strMaster2 += data.hp + "\n";
        strMaster2 += data.atk + "\n";
        strMaster2 += data.def + "\n";

        suitPropertyInfo.SetData(string.Format("Activate when 10 gears reach Grade {0}", phaseLev), strMaster, strMaster2, ref totalHeight);
    }

    public void SetStrengthenPropertyInfo()
    {
        // Only body-slot positions have enhance data. Other positions hide this section and leave
        // totalHeight unchanged.
        if (!HKItemDefine.IsInBody(item_model.equipment_position))
        {
            strengthenPropertyInfo.gameObject.SetActive(false);
            return;
        }
        var equipPosition = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetEquipPosition(item_model.e_pos);
        var data = DataBaseManager<HKEquipPositionStrengthenManager, table_equip_postion_strengthen>.GetInstance()
            .GetData(item_model.equipment_position, equipPosition.strengthenLevel);
        // A missing table row becomes a default-constructed row, so the section is not hidden for
        // that reason. Only strengthenLevel 0 hides it.
        if (data == null)
        {
            data = new table_equip_postion_strengthen();
        }

        if (equipPosition.strengthenLevel == 0)
        {
            strengthenPropertyInfo.gameObject.SetActive(false);
            return;
        }

        var strMaster = "";
        var strMaster2 = "";


        var baseProperty_s = data.baseProperty;
        for (var i = 0; i < baseProperty_s.Count; i++)
        {
            var property = baseProperty_s[i];
            var pType = HKSpritePropertyDefine.GetPropertyType(property.propertyKey);
            strMaster += pType.keyname + "\n";

            strMaster2 += property.strValue + "\n";
        }
        strengthenPropertyInfo.SetData("Enhance Bonus", strMaster, strMaster2, ref totalHeight);
    }

    public void SetGemPropertyInfo()
    {
        if (!HKItemDefine.IsInBody(item_model.equipment_position))
        {
            gemPropertyInfo.gameObject.SetActive(false);
            return;
        }
        // Slots holding 0 or less count as empty. Up to four gem ids are collected in slot order 1
        // to 4.
        var equipPosition = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetEquipPosition(item_model.e_pos);

        var gemItemIdList = new List<int>();
        if (equipPosition.gem_slot_1 > 0)
        {
            gemItemIdList.Add(equipPosition.gem_slot_1);
        }
        if (equipPosition.gem_slot_2 > 0)
        {
            gemItemIdList.Add(equipPosition.gem_slot_2);
        }
        if (equipPosition.gem_slot_3 > 0)
        {
            gemItemIdList.Add(equipPosition.gem_slot_3);
        }
        if (equipPosition.gem_slot_4 > 0)
        {
            gemItemIdList.Add(equipPosition.gem_slot_4);
        }

        // This local dictionary hides the suitPropertyInfo field inside this method. It sums each
        // stat key across all gems, so two gems with ATK 50 each give a single ATK row of 100. Gem
        // ids with no item model are skipped.
        var suitPropertyInfo = new Dictionary<int, double>();
        for (var i = 0; i < gemItemIdList.Count; i++)
        {
            var itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(gemItemIdList[i]);
            if (itemModel == null)
            {
                continue;
            }
            var baseProperty_s = itemModel.baseProperty;
            for (var j = 0; j < baseProperty_s.Count; j++)
            {
                var property = baseProperty_s[j];
                if (suitPropertyInfo.ContainsKey(property.propertyKey))
                {
                    var temp = suitPropertyInfo[property.propertyKey];
                    suitPropertyInfo[property.propertyKey] = temp + property.GetPropertyValue();
                }
                else
                {
                    suitPropertyInfo.Add(property.propertyKey, property.GetPropertyValue());
                }
            }
        }

        // The section hides when nothing was summed, whether because no slot holds a gem or
        // because none of the gems has a known model with stats.
        if (suitPropertyInfo.Count == 0)
        {
            gemPropertyInfo.gameObject.SetActive(false);
        }
        else
        {
            var strMaster = "";
            var strMaster2 = "";
            // Rows follow the dictionary's enumeration order. Values are the summed doubles with
            // default number formatting.
            var enumer = suitPropertyInfo.GetEnumerator();
            while (enumer.MoveNext())
            {
                var pType = HKSpritePropertyDefine.GetPropertyType(enumer.Current.Key);
                strMaster += pType.keyname + "\n";

                strMaster2 += enumer.Current.Value + "\n";
            }
            gemPropertyInfo.SetData("Embed Bonus", strMaster, strMaster2, ref totalHeight);
        }

    }

    public void SetRefinePropertyInfo()
    {
        if (!HKItemDefine.IsInBody(item_model.equipment_position))
        {
            refinePropertyInfo.gameObject.SetActive(false);
            return;
        }
        var equipPosition = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetEquipPosition(item_model.e_pos);

        // Slot 1 is the only gate. Once it exists with a non-zero key, all four refine slots are
        // read and shown in order 1 to 4.
        if (equipPosition.refine_property_1 == null || equipPosition.refine_property_1.refine_property_key == 0)
        {
            refinePropertyInfo.gameObject.SetActive(false);
            return;
        }
        var strMaster = "";
        var strMaster2 = "";


        var pType = HKSpritePropertyDefine.GetPropertyType(equipPosition.refine_property_1.refine_property_key);
        strMaster += pType.keyname + "\n";
        strMaster2 += equipPosition.refine_property_1.refine_property_value + "\n";
        pType = HKSpritePropertyDefine.GetPropertyType(equipPosition.refine_property_2.refine_property_key);
        strMaster += pType.keyname + "\n";
        strMaster2 += equipPosition.refine_property_2.refine_property_value + "\n";
        pType = HKSpritePropertyDefine.GetPropertyType(equipPosition.refine_property_3.refine_property_key);
        strMaster += pType.keyname + "\n";
        strMaster2 += equipPosition.refine_property_3.refine_property_value + "\n";
        pType = HKSpritePropertyDefine.GetPropertyType(equipPosition.refine_property_4.refine_property_key);
        strMaster += pType.keyname + "\n";
        strMaster2 += equipPosition.refine_property_4.refine_property_value + "\n";
        refinePropertyInfo.SetData("Purify Bonus", strMaster, strMaster2, ref totalHeight);
    }

    public void SetShenLianPropertyInfo()
    {
        if (!HKItemDefine.IsInBody(item_model.equipment_position))
        {
            shenlianPropertyInfo.gameObject.SetActive(false);
            return;
        }
        var equipPosition = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetEquipPosition(item_model.e_pos);
        // Polish level 0 hides the section. Otherwise the table is keyed by the slot's own
        // equip_position cast to int, not the model's equipment_position, and a missing row also
        // hides it.
        if (equipPosition.shenlian_level == 0)
        {
            shenlianPropertyInfo.gameObject.SetActive(false);
            return;
        }
        var data =
            DataBaseManager<HKEquipPositionShenLianManager, table_equip_postion_shenlian>.GetInstance().GetData(
                (int)equipPosition.equip_position, equipPosition.shenlian_level);
        if (data == null)
        {
            shenlianPropertyInfo.gameObject.SetActive(false);
            return;
        }

        var strMaster = "";
        var strMaster2 = "";


        var baseProperty_s = data.baseProperty;
        for (var i = 0; i < baseProperty_s.Count; i++)
        {
            var property = baseProperty_s[i];
            var pType = HKSpritePropertyDefine.GetPropertyType(property.propertyKey);
            strMaster += pType.keyname + "\n";

            strMaster2 += property.strValue + "\n";
        }
        shenlianPropertyInfo.SetData("Polish Bonus", strMaster, strMaster2, ref totalHeight);
    }


    public void SetJingLianPropertyInfo()
    {
        if (!HKItemDefine.IsInBody(item_model.equipment_position))
        {
            jinglianPropertyInfo.gameObject.SetActive(false);
            return;
        }
        var equipPosition = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetEquipPosition(item_model.e_pos);
        // Same flow as the enhance section: a missing row is replaced by a default row, and only
        // jinglianLevel 0 hides the section.
        var data = DataBaseManager<HKEquipPositionJingLianManager, table_equip_postion_jinglian>.GetInstance().GetData(item_model.equipment_position, equipPosition.jinglianLevel);
        if (data == null)
        {
            data = new table_equip_postion_jinglian();
        }


        if (equipPosition.jinglianLevel == 0)
        {
            jinglianPropertyInfo.gameObject.SetActive(false);
            return;
        }

        var strMaster = "";
        var strMaster2 = "";

        var baseProperty_s = data.baseProperty;
        for (var i = 0; i < baseProperty_s.Count; i++)
        {
            var property = baseProperty_s[i];
            var pType = HKSpritePropertyDefine.GetPropertyType(property.propertyKey);
            strMaster += pType.keyname + "\n";

            strMaster2 += property.strValue + "\n";
        }

        // The title carries NGUI colour markup, closed by [-].
        jinglianPropertyInfo.SetData("[D1E4FF]Refine Bonus[-]", strMaster, strMaster2, ref totalHeight);
    }


    public void SetShengXingPropertyInfo()
    {
        if (!HKItemDefine.IsInBody(item_model.equipment_position))
        {
            shengxingPropertyInfo.gameObject.SetActive(false);
            return;
        }
        var equipPosition = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetEquipPosition(item_model.e_pos);
        // Looked up by position and starLevel. As with enhance, a missing row is replaced and only
        // starLevel 0 hides the section.
        var data = DataBaseManager<HKEquipPositionShengXingManager, table_equip_postion_shengxing>.GetInstance().GetData(
            item_model.equipment_position, equipPosition.starLevel);
        if (data == null)
        {
            data = new table_equip_postion_shengxing();
        }

        if (equipPosition.starLevel == 0)
        {
            shengxingPropertyInfo.gameObject.SetActive(false);
            return;
        }

        var strMaster = "";
        var strMaster2 = "";

        var baseProperty_s = data.baseProperty;
        for (var i = 0; i < baseProperty_s.Count; i++)
        {
            var property = baseProperty_s[i];
            var pType = HKSpritePropertyDefine.GetPropertyType(property.propertyKey);
            strMaster += pType.keyname + "\n";

            strMaster2 += property.strValue + "\n";
        }

        shengxingPropertyInfo.SetData("[D1E4FF]Star-up Bonus[-]", strMaster, strMaster2, ref totalHeight);

    }

    /// <summary>
    /// Drops both references, so a later model-only SetData no longer sees the old owned record.
    /// Labels and sections keep their last content.
    /// </summary>
    public void ClearData()
    {
        itemData = null;
        item_model = null;
    }

}
