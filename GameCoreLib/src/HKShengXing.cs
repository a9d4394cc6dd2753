/*
 * Drives a modal forge window that raises the star level of one equipment position. SetMainEquip
 * calls SetEquipAttr, and SetEquipAttr calls SetMaterials. Together they read the current-level
 * and next-level rows for the selected position from the data managers and fill the attribute
 * columns, power score, extension-property text, progress bars and material costs. SetMaterials
 * also decides which buttons appear. Button clicks check the level_limit and once_gold values
 * cached by SetMaterials, then send a request with an auto flag. ExecuteBack receives the outcome
 * and re-renders with effects. It compares global_ext_model, which was captured before the
 * request, with the fresh value so it can announce a new all-position bonus.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameCoreLib;
using CatLib;
using DG.Tweening;
using XLua;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.Forge_Shengxing, LayerType = WindowLayerType.ModalWindow)]
public class HKShengXing : HKForgeBaseUI
{
    public UIButton startBtn;
    public UIButton autoBtn;
    public UIButton getMaterialBtn;
    public UIButton additionBtn;

    public UIProgressBar globalProgress;
    public UIPanel globalProgressPanel;
    public UILabel global_progress_label;
    public UIProgressBar equipProgress;

    public UILabel strengLevelNow;
    public UILabel strengLevelNext;

    public UILabel attrTitleLabel;
    public UILabel attrValueLabel;
    public UILabel attrAddLabel;

    public UILabel extLabel;
    public UISprite extbg;
    public UISprite extEffectSp;

    public UILabel gsLable;

    public List<HKItemFace> materialItems;
    public UILabel expendGoldLabel;

    public UILabel isMaxTipLabel;

    public ParticleSystem par;

    /// <summary>
    /// Gold cost of one attempt. SetMaterials overwrites it from template.gold, and OnBtnClick
    /// checks the hero's gold against it.
    /// </summary>
    public int once_gold;
    /// <summary>
    /// Required hero level. SetMaterials overwrites it from template.level_limit, and OnBtnClick
    /// checks against it before sending a request.
    /// </summary>
    public int level_limit;

    /// <summary>
    /// Extension row for the lowest star level across positions, refreshed in SetMainEquip.
    /// ExecuteBack compares it against a freshly fetched row to tell whether that level_count went
    /// up.
    /// </summary>
    table_equip_postion_shengxing_ext global_ext_model;

    /// <summary>
    /// Row for the selected position at its current star level. After SetEquipAttr it is never
    /// null, because a blank instance replaces a missing row; getMaterialBtn and OnExtLabelClick
    /// read it.
    /// </summary>
    table_equip_postion_shengxing curr_model;
    /// <summary>
    /// Extension milestone shown on the first line of extLabel. OnExtLabelClick uses it to
    /// highlight activation while the flash sprite is visible. Clicking the label or switching
    /// position clears it.
    /// </summary>
    table_equip_postion_shengxing curr_ext_model;

    void Start()
    {
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
        EventDelegate.Add(startBtn.onClick, OnBtnClick);
        EventDelegate.Add(autoBtn.onClick, OnBtnClick);
        EventDelegate.Add(additionBtn.onClick, OnBtnClick);
        EventDelegate.Add(getMaterialBtn.onClick, OnBtnClick);
        // Clicking the extension background opens the per-position extension detail window.
        UIEventListener.Get(extbg.gameObject).onClick = OnExtLabelClick;
        // The particle stays hidden until a successful upgrade plays it in ExecuteBack.
        par.gameObject.SetActive(false);
        for (int i = 0; i < materialItems.Count; i++)
        {
            materialItems [i].onItemClick = OnMaterialItemClick;
        }
        // Every change of the global bar value re-clips its panel, so the visible fill follows the
        // value.
        EventDelegate.Add(globalProgress.onChange, delegate {
            SetGlobalProgressPanel();
        });

    }

    /// <summary>
    /// One handler serves four buttons, told apart through UIButton.current. Start and auto run the
    /// same level and gold checks. When gold is short, start shows an item tip and auto opens the
    /// buy-confirm dialog. The checks use once_gold and level_limit from the last SetMaterials, so
    /// they match what the window currently shows.
    /// </summary>
    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == startBtn)
        {
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level < level_limit)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("需要等级 " + level_limit, 0);
                return;
            }
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold < once_gold)
            {
                CommonTools.ShowItemFromTip(1311, once_gold);
                var tipMsg = DataBaseManager<HKTipMsgDataManager, table_tip_msg>.GetInstance().getTipMsg(16114);
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(tipMsg.value, 0);
                return;
            }
            // The second argument is false here and true for autoBtn; e_p is narrowed to a byte
            // for the request.
            HKRequestManager.getInstance().reqEquipPositionShengXing((byte)e_p, false);
        }
        else if (btn == autoBtn)
        {
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level < level_limit)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("需要等级 " + level_limit, 0);
                return;
            }
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold < once_gold)
            {
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openBuySpConfirmUI(null, HKBuySpConfirmUI.styleTypeDefine.Gold);

                var tipMsg = DataBaseManager<HKTipMsgDataManager, table_tip_msg>.GetInstance().getTipMsg(16114);
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(tipMsg.value, 0);
                return;
            }
            HKRequestManager.getInstance().reqEquipPositionShengXing((byte)e_p, true);
        }
        else if (btn == additionBtn)
        {
            var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKForgeExtWindow>(HKUIDefine.WindowType.ForgeExtWindow, false);
            window.ShowShengXingUI();
        }
        else if (btn == getMaterialBtn)
        {
            // Walks curr_model.materials in order and opens the source window for the first
            // material whose required count exceeds the held count. For example, with
            // [(A,5),(B,2)] while holding A=5 and B=1, it opens B. Only when every material
            // suffices does it fall through to the gold check.
            int expendMaterialNumber = 0;
            int haveMaterialNumber = 0;
            for (int i = 0; i < curr_model.materials.Count; i++)
            {
                expendMaterialNumber = (curr_model.materials [i]).Value;
                haveMaterialNumber = HKSingletonMonoBehaviour<HKRoleItemManager>
                    .GetInstance().GetCountByItemModelId((curr_model.materials [i]).Key);
                if (expendMaterialNumber > haveMaterialNumber)
                {
                    var item = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIItemFromWindow_New>(HKUIDefine.WindowType.ItemFromWindow, false);
                    if (item != null)
                    {
                        item.SetData((curr_model.materials [i]).Key, false);
                    }
                    return;
                }
            }

            //全部材料充足，是不够金币 
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold < once_gold)
            {
                var item = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIItemFromWindow_New>(HKUIDefine.WindowType.ItemFromWindow, false);
                if (item != null)
                {
                    item.SetData(1311, false);
                }
                return;
            }
        }
    }

    /// <summary>
    /// Empty material slots have no itemModel and are ignored; otherwise the item's source window
    /// opens for that id.
    /// </summary>
    void OnMaterialItemClick(HKItemFace _item)
    {
        if (_item.itemModel == null)
        {
            return;
        }

        var item = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIItemFromWindow_New>(HKUIDefine.WindowType.ItemFromWindow, false);
        if (item != null)
        {
            item.SetData(_item.itemModel.id, false);
        }
    }

    /// <summary>
    /// Opens the detail window for the current position. If the flash sprite is still showing and
    /// an extension row is remembered, the window highlights that level's activation. Both are then
    /// cleared, so the highlight happens only once per upgrade.
    /// </summary>
    void OnExtLabelClick(GameObject go)
    {
        var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKForgeExtWindow>(HKUIDefine.WindowType.ForgeExtWindow, false);
        if (window != null)
        {
            window.ShowShengXingSingleUI(curr_model.postion);
            if (extEffectSp.gameObject.activeSelf && curr_ext_model != null)
            {
                window.shengxingSingleUI.ShowActivate(curr_ext_model.level);
            }

            curr_ext_model = null;
            extEffectSp.gameObject.SetActive(false);
            TweenAlpha ta = extEffectSp.GetComponent<TweenAlpha>();
            if (ta != null)
            {
                ta.enabled = false;
            }
        }
    }

    /// <summary>
    /// Flash state from the previously selected position is cleared before re-rendering the new one
    /// without effects.
    /// </summary>
    public override void OnEquipPositionItemClick(HKForgeEquipItem _item)
    {
        base.OnEquipPositionItemClick(_item);
        extEffectSp.gameObject.SetActive(false);
        curr_ext_model = null;
        TweenAlpha ta = extEffectSp.GetComponent<TweenAlpha>();
        if (ta != null)
        {
            ta.enabled = false;
        }
        SetMainEquip(_item.equip_pos, false);
    }

    public override void AutoSelect()
    {
        base.AutoSelect();
        // The default selection is the HKItemDefine.装备部位.武器 position.
        this.CustomSelect(HKItemDefine.装备部位.武器);
    }

    public override void CustomSelect(HKItemDefine.装备部位 _pos)
    {
        // Passes a predicate that matches container items whose equip_pos equals the requested
        // position.
        equipContainer.CustomSelect(delegate (HKForgeEquipItem item) {
            return item.equip_pos == _pos;
        });
    }

    /// <summary>
    /// global_ext_model is refreshed here from the current minimum star level, so it holds the
    /// pre-request value when ExecuteBack later compares. The particle is hidden for non-animated
    /// refreshes, and SetEquipAttr runs last, after base.SetMainEquip.
    /// </summary>
    public override void SetMainEquip(HKItemDefine.装备部位 _equipPos, bool showEffect)
    {
        HKDebug.Log("设置强化的装备位" + HKItemDefine.装备部位.无, "g", "HKDEBUG");
        base.SetMainEquip(_equipPos, showEffect);
        var minLv = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetMinStarLv();
        global_ext_model = DataBaseManager<HKEquipPositionShengXingExtManager, table_equip_postion_shengxing_ext>.GetInstance().GetCurrLvData(minLv);

        if (mainItem.itemModel == null)
        {
            mainItem.SetNameState(HKItemDefine.GetEquipPosName(_equipPos));
        }
        if (!showEffect)
        {
            this.par.gameObject.SetActive(false);
        }
        SetEquipAttr(showEffect);
    }

    /// <summary>
    /// Builds three parallel newline-separated columns: name, current value and next-level value.
    /// An attribute appears only when its current value is above -1. Power is the sum of
    /// exchange_value times each current value plus reached extension properties, floored. For
    /// example, hp 100 at exchange 0.5 plus attack 20 at exchange 2 gives 50 + 40 = 90.
    /// </summary>
    void SetEquipAttr(bool showEffect)
    {
        //当前属性
        curr_model = DataBaseManager<HKEquipPositionShengXingManager, table_equip_postion_shengxing>.GetInstance().GetData((int)e_p, equip_pos.starLevel);
        if (curr_model == null)
        {
            // A blank instance lets the rest of the method read fields without a null check. Which
            // rows then appear depends on the type's default field values.
            curr_model = new table_equip_postion_shengxing();
        }
        //下一级属性
        table_equip_postion_shengxing next_model = DataBaseManager<HKEquipPositionShengXingManager, table_equip_postion_shengxing>.GetInstance().GetData((int)e_p, equip_pos.starLevel + 1);

        attrTitleLabel.text = string.Empty;
        attrValueLabel.text = string.Empty;
        attrAddLabel.text = string.Empty;
        string strTitle = string.Empty;
        string strValue = string.Empty;
        string strAdd = string.Empty;

        var powerValue = 0f;

        //HP
        if (curr_model.hp > -1)
        {
            strTitle += "HP" + "\n";
            strValue += "+" + curr_model.hp + "\n";
            if (next_model != null)
            {
                // The next column shows the next level's total value, not the difference from the
                // current one.
                strAdd += "+" + next_model.hp + "\n";
            }

            // Each attribute uses its own power-config id, and only current-level values count
            // toward power.
            var addPowerValue = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(1).exchange_value * curr_model.hp;
            powerValue += addPowerValue;
        }
        //ATK
        if (curr_model.attack > -1)
        {
            strTitle += "ATK" + "\n";
            strValue += "+" + curr_model.attack + "\n";
            if (next_model != null)
            {
                strAdd += "+" + next_model.attack + "\n";
            }

            var addPowerValue = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(7).exchange_value * curr_model.attack;
            powerValue += addPowerValue;
        }
        //DEF
        if (curr_model.def > -1)
        {
            strTitle += "DEF" + "\n";
            strValue += "+" + curr_model.def + "\n";
            if (next_model != null)
            {
                strAdd += "+" + next_model.def + "\n";
            }

            var addPowerValue = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(8).exchange_value * curr_model.def;
            powerValue += addPowerValue;
        }
        //Crit.
        if (curr_model.crt > -1)
        {
            strTitle += "Crit." + "\n";
            strValue += "+" + curr_model.crt + "\n";
            if (next_model != null)
            {
                strAdd += "+" + next_model.crt + "\n";
            }

            var addPowerValue = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(9).exchange_value * curr_model.crt;
            powerValue += addPowerValue;
        }
        //Crit. Res.
        if (curr_model.crt_red > -1)
        {
            strTitle += "Crit. Res." + "\n";
            strValue += "+" + curr_model.crt_red + "\n";
            if (next_model != null)
            {
                strAdd += "+" + next_model.crt_red + "\n";
            }

            var addPowerValue = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(10).exchange_value * curr_model.crt_red;
            powerValue += addPowerValue;
        }
        //DMG Inc.
        if (curr_model.hurt_add > -1)
        {
            strTitle += "DMG Inc." + "\n";
            strValue += "+" + curr_model.hurt_add + "\n";
            if (next_model != null)
            {
                strAdd += "+" + next_model.hurt_add + "\n";
            }

            var addPowerValue = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(12).exchange_value * curr_model.hurt_add;
            powerValue += addPowerValue;
        }
        //DMG Reduc.
        if (curr_model.hurt_red > -1)
        {
            strTitle += "DMG Reduc." + "\n";
            strValue += "+" + curr_model.hurt_red + "\n";
            if (next_model != null)
            {
                strAdd += "+" + next_model.hurt_red + "\n";
            }

            var addPowerValue = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(11).exchange_value * curr_model.hurt_red;
            powerValue += addPowerValue;
        }

        // Drops the trailing newline so no label ends with an empty line. EndsWith guarantees that
        // LastIndexOf finds the final character.
        if (strTitle.EndsWith("\n"))
        {
            strTitle = strTitle.Substring(0, strTitle.LastIndexOf('\n'));
        }
        if (strValue.EndsWith("\n"))
        {
            strValue = strValue.Substring(0, strValue.LastIndexOf('\n'));
        }
        if (strAdd.EndsWith("\n"))
        {
            strAdd = strAdd.Substring(0, strAdd.LastIndexOf('\n'));
        }
        // Overrides whatever the next column held, since there is no next level to show.
        if (next_model == null)
        {
            //未打开
            strAdd = "Stay tuned";
        }

        attrTitleLabel.text = strTitle;
        attrValueLabel.text = strValue;
        attrAddLabel.text = strAdd;

        //扩展属性开启
        table_equip_postion_shengxing curr_data = DataBaseManager<HKEquipPositionShengXingManager, table_equip_postion_shengxing>
            .GetInstance().GetExtData((int)e_p, equip_pos.starLevel);

        // Shows two extension milestones: the one found for the current star level and the one
        // after it. If there is no later milestone, or the later one has the same level, the pair
        // shifts back: the previous milestone becomes the first line and the found one becomes the
        // second, so the last milestone still appears with its predecessor.
        if (curr_data != null && curr_data.extProperty.Count > 0)
        {

            var next_data = DataBaseManager<HKEquipPositionShengXingManager, table_equip_postion_shengxing>
                .GetInstance().GetNextData(curr_data);

            if (next_data == null || next_data.level == curr_data.level)
            {
                var pre_data = DataBaseManager<HKEquipPositionShengXingManager, table_equip_postion_shengxing>
                    .GetInstance().GetPreData(curr_data);
                next_data = curr_data;
                curr_data = pre_data;
            }
            var curr_properts = curr_data.extProperty;
            // A milestone line is tinted with H_1ECD9B when its level is at or below the current
            // level, and with H_D53448 otherwise.
            string currPropLabel = string.Format("[{0}]", (curr_data.level <= curr_model.level) ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_D53448);
            currPropLabel += string.Format("{0}-star Activate", curr_data.level);
            for (int i = 0; i < curr_properts.Count; i++)
            {
                var p = curr_properts [i];
                var pType = HKSpritePropertyDefine.GetPropertyType(p.propertyKey);
                currPropLabel += "   " + pType.keyname + "+" + p.strValue;

                // Only milestones already reached add their properties' fight value to the power
                // score.
                if (curr_data.level <= equip_pos.starLevel)
                {
                    powerValue += p.GetFightValue();
                }
            }
            // Remembered so OnExtLabelClick can highlight this milestone in the detail window.
            curr_ext_model = curr_data;
            currPropLabel += "[-]";

            if (next_data != null)
            {
                var next_properts = next_data.extProperty;
                currPropLabel += string.Format("\n[{0}]", (next_data.level <= curr_model.level) ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_D53448);
                currPropLabel += string.Format("{0}-star Activate", next_data.level);
                for (int i = 0; i < next_properts.Count; i++)
                {
                    var p = next_properts [i];
                    var pType = HKSpritePropertyDefine.GetPropertyType(p.propertyKey);
                    currPropLabel += "   " + pType.keyname + "+" + p.strValue;
                }
                currPropLabel += "[-]";
            }
            extLabel.text = currPropLabel;
        }
        else
        {
            extLabel.text = string.Empty;
        }

        gsLable.text = Mathf.FloorToInt(powerValue).ToString();

        //强化等级和进度条
        strengLevelNow.text = curr_model.level.ToString();
        // At max level the next-level label is hidden and the bar is emptied.
        if (next_model == null)
        {
            equipProgress.value = 0;
            strengLevelNext.gameObject.SetActive(false);
            strengLevelNext.text = "MAX";
            equipProgress.value = 0;
        }
        else
        {
            //强化进度
            if (equip_pos.starExp == 0)
            {
                equipProgress.value = 0;
            }
            else
            {
                // starExp is read as a percentage, so 35 becomes 0.35. The bar animates only when
                // showEffect is set.
                SetProgressBar(equip_pos.starExp / 100f, showEffect);
            }
            strengLevelNext.gameObject.SetActive(true);
            strengLevelNext.text = next_model.level.ToString();
        }

        // The global target is the next all-position milestone above the lowest star level, or the
        // current milestone when no next one exists. The bar divides the count from GetPassStarLv
        // by 10, so 4 gives 0.4 and 10 fills it.
        var temp_lv = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetMinStarLv();
        var temp_ext_data = DataBaseManager<HKEquipPositionShengXingExtManager, table_equip_postion_shengxing_ext>.GetInstance().GetNextLvData(temp_lv);
        int next_ext_lv = temp_ext_data != null ? temp_ext_data.level_count : DataBaseManager<HKEquipPositionShengXingExtManager, table_equip_postion_shengxing_ext>.GetInstance().GetCurrLvData(temp_lv).level_count;
        float pass_lv = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetPassStarLv(next_ext_lv).Count;


        global_progress_label.text = string.Format("Upgrade all to {0} star", next_ext_lv);
        globalProgress.value = pass_lv / 10f;

        //材料显示
        SetMaterials();
    }

    /// <summary>
    /// Costs come from the current-level template, and the section shows only if a next level
    /// exists. startBtn stays visible only if every material, the gold and the level requirement
    /// are met. getMaterialBtn appears when start is hidden, except under the level gate, which
    /// hides both. autoBtn always mirrors startBtn.
    /// </summary>
    public override void SetMaterials()
    {
        base.SetMaterials();
        var template = DataBaseManager<HKEquipPositionShengXingManager, table_equip_postion_shengxing>.GetInstance().GetData((int)e_p, equip_pos.starLevel);
        var next_template = DataBaseManager<HKEquipPositionShengXingManager, table_equip_postion_shengxing>.GetInstance().GetData((int)e_p, equip_pos.starLevel + 1);
        if (next_template != null)
        {
            List<KeyValuePair<int, int>> temp_list = template.materials;
            int expendMaterialNumber = 0;
            int haveMaterialNumber = 0;
            for (int i = 0; i < materialItems.Count; i++)
            {
                if (i < temp_list.Count)
                {
                    materialItems [i].gameObject.SetActive(true);
                    materialItems [i].SetData(temp_list [i].Key);
                    expendMaterialNumber = temp_list [i].Value;
                    haveMaterialNumber = HKSingletonMonoBehaviour<HKRoleItemManager>
                        .GetInstance().GetCountByItemModelId(temp_list [i].Key);
                    materialItems [i].SetItemNumState(HKFontColorDefine.SetExpendLabel(expendMaterialNumber, haveMaterialNumber));
                    // The visibility is chained across slots. Slot 0 ignores the previous state,
                    // and each later slot also requires start to still be active. For example,
                    // need 5/have 6 and then need 3/have 1 leaves it hidden.
                    startBtn.gameObject.SetActive(haveMaterialNumber >= expendMaterialNumber && (i == 0 || startBtn.gameObject.activeSelf));
                }
                else
                {
                    materialItems [i].gameObject.SetActive(false);
                }
            }

            //金币
            haveMaterialNumber = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold;
            expendMaterialNumber = template.gold;
            if (expendMaterialNumber > haveMaterialNumber)
            {
                startBtn.gameObject.SetActive(false);
            }
            expendGoldLabel.gameObject.SetActive(true);
            expendGoldLabel.text = string.Format(
                HKFontColorDefine.SetExpendLabel(expendMaterialNumber, haveMaterialNumber));
            // These cached values are what OnBtnClick checks, so they must be refreshed here
            // whenever the costs are redrawn.
            once_gold = template.gold;
            //等级需求
            level_limit = template.level_limit;

            getMaterialBtn.gameObject.SetActive(!startBtn.gameObject.activeSelf);

            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level < template.level_limit)
            {
                isMaxTipLabel.gameObject.SetActive(true);
                isMaxTipLabel.text = string.Format("Upgrade character to Lv. {0} to continue upgrading", template.level_limit);
                startBtn.gameObject.SetActive(false);
                getMaterialBtn.gameObject.SetActive(false);
            }
            else
            {
                isMaxTipLabel.gameObject.SetActive(false);
            }

            // Auto follows start's final state, after the gold and level checks.
            autoBtn.gameObject.SetActive(startBtn.gameObject.activeSelf);
        }
        else
        {
            // At max level every action and cost display is hidden and only the max tip shows.
            startBtn.gameObject.SetActive(false);
            autoBtn.gameObject.SetActive(false);
            getMaterialBtn.gameObject.SetActive(false);
            expendGoldLabel.gameObject.SetActive(false);

            isMaxTipLabel.gameObject.SetActive(true);
            isMaxTipLabel.text = "Max level reached";
            for (int i = 0; i < materialItems.Count; i++)
            {
                materialItems [i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Without showEffect the bar jumps straight to the target. With it, the bar always tweens
    /// upward: a target below the current value gets 1 added, so the bar wraps past full. For
    /// example, 0.8 to 0.3 becomes a tween to 1.3 over 0.5 × 1.4 = 0.7 s, shown as 0.8→1→0.3.
    /// </summary>
    void SetProgressBar(float _to, bool showEffect)
    {
        if (!showEffect)
        {
            equipProgress.value = _to / 1f;
            return;
        }
        float _from = equipProgress.value;

        float _jingdu = _to;
        while (_from > _jingdu)
        {
            _jingdu += 1;
        }

        float _btDis = _jingdu - _from;

        // The setter folds values above 1 back into range, producing the visible wrap.
        Tweener t = DG.Tweening.DOTween.To(() => _from, (_x) => {
            var _jindu_value = _x;
            while (_jindu_value > 1)
            {
                _jindu_value -= 1;
            }
            equipProgress.value = _jindu_value / 1f;
        }, _jingdu, _btDis * 1.4f);
    }

    /// <summary>
    /// Stops any running flash first. On success, the congratulation appears only when the
    /// minimum-star extension row changed and its level_count rose. That check must run before
    /// SetMainEquip, which overwrites global_ext_model. The window then re-renders with effects,
    /// refreshes the container item and flashes the extension line when the new star level matches
    /// this position's extension milestone.
    /// </summary>
    public void ExecuteBack(bool succeed)
    {
        TweenAlpha ta = extEffectSp.GetComponent<TweenAlpha>();
        if (ta != null)
        {
            ta.enabled = false;
        }

        if (succeed)
        {
            HKAudio.Play("dota_item_arcane_boots", 1f);
            //显示全员强化属性信息
            var newIndex = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetMinStarLv();
            var newData = DataBaseManager<HKEquipPositionShengXingExtManager, table_equip_postion_shengxing_ext>.GetInstance().GetCurrLvData(newIndex);
            if (newData != null && global_ext_model != newData)
            {
                if (global_ext_model == null || newData.level_count > global_ext_model.level_count)
                {
                    ShowGlobalExtTip(string.Format("Congrats, you have obtained {0}☆ Star-up Bonus", newData.level_count),
                        new Vector3(60, 165, 0));
                }
            }

            if (this.par != null)
            {
                par.gameObject.SetActive(false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(this.par, true, false);
            }
            //扩展属性做强化前处理
            extEffectSp.gameObject.SetActive(false);

            SetMainEquip(e_p, true);

            equipContainer.ItemChange(equip_pos.equip_position);

            //显示新加属性所在行闪动效果
            table_equip_postion_shengxing ext_data = DataBaseManager<HKEquipPositionShengXingManager, table_equip_postion_shengxing>
                .GetInstance().GetExtData((int)e_p, equip_pos.starLevel);
            // The flash appears only when the new current level is exactly an extension milestone
            // for the same position, meaning a milestone was just reached.
            if (curr_model != null && ext_data != null && curr_model.level == ext_data.level && curr_model.postion == ext_data.postion)
            {
                extEffectSp.gameObject.SetActive(true);
                // Fades alpha toward 0.4 over 1 s after a 0.3 s delay and ping-pongs until
                // disabled by a click, a position change or the next ExecuteBack.
                ta = TweenAlpha.Begin(extEffectSp.gameObject, 1f, 0.4f);
                ta.delay = 0.3f;
                ta.style = UITweener.Style.PingPong;
            }
        }
        else
        {
            SetMainEquip(e_p, false);
        }
    }

    /// <summary>
    /// The clip region is 100 by 360 and shifts down as the value falls: 1 gives y 0, 0.25 gives y
    /// -270. HKParticleSystemClipper.Clip is called first when that component exists.
    /// </summary>
    public void SetGlobalProgressPanel()
    {
        var psc = globalProgressPanel.GetComponent<HKParticleSystemClipper>();
        if (psc != null)
        {
            psc.Clip();
        }
        globalProgressPanel.baseClipRegion = new Vector4(0, (1f - globalProgress.value) * -360, 100, 360);
    }
}
