/*
 * Drives a Unity panel for raising a mercenary's star level. SetData loads the upgrade-cost row,
 * fills the current and next-level stat labels, and shows the next unlearned skill. Material
 * mercenaries are chosen by hand through the slot clicks or filled automatically. Either way they
 * are stored in the shared HKMercenNetData.materialList, and the slot animation plays from that
 * list. The start button checks the star grade, the exact material count and the item stock before
 * opening a waiting window. Refresh runs after a successful upgrade: it plays particle effects
 * that travel from the slots to the main mercenary, then reloads the panel from
 * HKMercenNetData.jinjie_Mercen. SetData must run first, because most handlers read starUpModel.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System.Linq;
/// <summary>
/// Every particle list below is indexed in parallel with materialItemList. SetParticle grows each
/// list to the slot count, using element 0 as the template.
/// </summary>
public class HKMercenJinJie : MonoBehaviour
{
    /// <summary>
    /// 左侧容器
    /// </summary>
    public Transform leftContainer;
    /// <summary>
    /// The mercenary being advanced. Its local position is also the end point of each dot path in
    /// ShowSucceedEffect.
    /// </summary>
    public MercenSimpleItem mainMercen;

    public UILabel lv_Now_Label;
    public UILabel lv_Preview_Label;
    public UILabel attrTitle_Now_Label;
    public UILabel attrValue_Now_Label;
    public UILabel attrTitle_Preview_Label;
    public UILabel attrValue_Preview_Label;
    public UILabel attrValueAdd_Label;

    /// <summary>
    /// 需要素材数量
    /// </summary>
    public UILabel materialMercenNumLabel;
    public UILabel materialHaveMercenNumLabel;
    public UILabel labelMaxLevel;
    /// <summary>
    /// 需要物品
    /// </summary>
    public UILabel materialItemNumLabel;
    public UISprite materialItemIcoSp;
    public UISprite materiaItemQuality;

    public UITable materialItemTable;
    /// <summary>
    /// 素材Item列表
    /// </summary>
    public List<MercenSimpleItem> materialItemList;

    /// <summary>
    /// Used together with pointSp2 as the two curve control points passed to GetBezierPath.
    /// </summary>
    public UISprite pointSp1;
    public UISprite pointSp2;
    /// <summary>
    /// Parent transform for dot particles cloned in SetParticle.
    /// </summary>
    public Transform dotParPartent;
    public List<ParticleSystem> dotParList;
    public List<ParticleSystem> materialParList;
    public List<ParticleSystem> materialIntoList;
    public ParticleSystem growupEquipPar;
    public UIButton startBtn;
    public UIButton autoInlayBtn;

    public GameObject skillItemObj;
    public HKMercenSkillItem skillItem;
    public UILabel labelSkillName;

    public UIButton btnMercenRecruit;

    public HKMercenBaseData data;
    /// <summary>
    /// Upgrade-cost row for the current grade and star. It is assigned only in SetMercenData, so it
    /// stays unset until SetData receives non-null data.
    /// </summary>
    private table_mercen_star_upgrade starUpModel;

    /// <summary>
    /// Gates the per-frame dot movement in Update. It is turned on and off by the timers in
    /// ShowSucceedEffect.
    /// </summary>
    private bool showDotPar;

    private bool showPar;

    /// <summary>
    /// Maps a slot index to the positions its dot still has to visit. Update takes one entry off
    /// the front each frame.
    /// </summary>
    private Dictionary<int, List<Vector3>> dotPathDict = new Dictionary<int, List<Vector3>>();
    private List<int> dotIndexList = new List<int>();

    /// <summary>
    /// Seconds before the dots start moving. The growth effect fires at delayShowDot + dotDuration,
    /// which is 1.5 s with the defaults.
    /// </summary>
    public float delayShowDot = 1f;
    public float dotDuration = 0.5f;

    private void Awake()
    {
        // All three buttons share one handler, and OnBtnClick tells them apart through
        // UIButton.current.
        EventDelegate.Add(startBtn.onClick, OnBtnClick);
        EventDelegate.Add(autoInlayBtn.onClick, OnBtnClick);
        EventDelegate.Add(btnMercenRecruit.onClick, OnBtnClick);
        for (int i = 0; i < materialItemList.Count; i++)
        {
            // Each slot reports its clicks back here, where an empty slot means add and a filled
            // slot means remove.
            materialItemList[i].OnItemClick = OnMaterialItemClick;
        }
    }

    private void Update()
    {
        // Each frame every active dot jumps to the next point on its path. Movement speed
        // therefore depends on frame rate.
        if (showDotPar && dotIndexList.Count > 0)
        {
            for (int i = 0; i < dotIndexList.Count; i++)
            {
                var pathList = dotPathDict[dotIndexList[i]];
                if (pathList.Count == 0)
                {
                    // The path is used up, so the dot's particle is stopped and the slot's entry
                    // is dropped.
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(dotParList[i], false);
                    dotPathDict.Remove(dotIndexList[i]);
                    dotIndexList.RemoveAt(i);
                    // Stepping back after RemoveAt makes the loop visit the element that shifted
                    // into index i.
                    i--;
                }
                else
                {
                    // Moves the dot to the first remaining point, then consumes that point.
                    dotParList[i].transform.localPosition = pathList[0];
                    pathList.RemoveAt(0);
                }
            }
        }
    }

    /// <summary>
    /// 打开窗口
    /// </summary>
    public void OpenWin()
    {
        // Shows both buttons and resets the labels, the slots and the shared material list.
        SetAutoInlay(true);
        ClearData();
    }

    /// <summary>
    /// 按钮点击事件
    /// </summary>
    void OnBtnClick()
    {
        HKDebug.Log("开始进阶", "g", "HKDEBUG");
        // NGUI sets UIButton.current to the button whose onClick is firing.
        var btn = UIButton.current;
        if (btn == startBtn)
        {
            VerifyUpStar();
        }
        else if (btn == autoInlayBtn)
        {
            // Empties the slot visuals before AutoInlay rebuilds the material list and animates
            // the slots.
            SetDefaultItems();
            AutoInlay();
        }
        else if (btn == btnMercenRecruit)   //佣兵招募
        {
            // Opens the altar window preset to the mercenary altar, and sets IsHoldOn on it when
            // it opened.
            var go = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DestinyWindow);
            if (null != go)
            {
                var desWin = go.GetComponent<HKDestinyWindow>();
                desWin.SetData(HKCustomDefine.祭坛类型.佣兵祭坛);
                desWin.IsHoldOn = true;
            }
        }
    }

    /// <summary>
    /// 检查进阶条件
    /// </summary>
    void VerifyUpStar()
    {
        // Stops at the first failed check: star grade, then exact material count, then item stock.
        if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().VerifyUpStarForStarGrade(data))
        {
            return;
        }
        var materiaList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList;
        // Only the count of this list is read below.
        var materiaIdList = new List<int>();
        for (int i = 0; i < materiaList.Count; i++)
        {
            materiaIdList.Add(materiaList[i].id);
        }

        // The number of materials must equal mercen_model_num exactly. For example, with 2
        // required, 1 chosen gives the insufficient message and 3 chosen gives the error message.
        if (materiaIdList.Count < starUpModel.mercen_model_num)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Insufficient material mercenary", HKMsgTipsTools.eTipsStyle.Caption);
            return;
        }
        if (materiaIdList.Count > starUpModel.mercen_model_num)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Material error, please try again", HKMsgTipsTools.eTipsStyle.Caption);
            return;
        }
        if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().VerifyUpStarForItemNum(starUpModel))
        {
            // Passes the item id, the required amount and MercenWindow as the buy-material event's
            // parameters.
            object[] _param = { starUpModel.item_id, starUpModel.item_num, HKUIDefine.WindowType.MercenWindow };
            HKEventSystem.getInstance().broadcastEvent((int)HKEventDefine.eGameEvent.eGameEvent_BuyMaterial, _param);
            return;
        }

        // Hides start so it cannot be pressed again while the waiting window for the request is
        // open.
        startBtn.gameObject.SetActive(false);
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow(WaittingType.waitting_mercen_starUp, string.Empty);
    }

    void SetAutoInlay(bool b)
    {
        // Both buttons always share visibility. SetMaterials hides them while slots animate, and
        // the last slot shows them again.
        autoInlayBtn.gameObject.SetActive(b);
        startBtn.gameObject.SetActive(b);
    }

    /// <summary>
    /// 设置基础数据
    /// </summary>
    void SetMercenData()
    {
        // Looks up the cost row by model grade and current star. SetExpendNum and
        // SetMaterialMercenNumLabel both read the result, so this line must come first.
        starUpModel = DataBaseManager<HKMercenStarUpgradeManager, table_mercen_star_upgrade>.GetInstance().GetMercenStarUpgradeModel(data.model.grade, data.starServer);
        var model = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(starUpModel.item_id);
        HKIconManager.SetImage(materialItemIcoSp, HKAtlasDefine.ITEM_ICON_N, model.icon);
        var itemBtn = materialItemIcoSp.GetComponent<HKUIShowItemFromButton>();
        itemBtn.ItemId = starUpModel.item_id;
        SetExpendNum();
        HKIconManager.SetImage(materiaItemQuality, HKAtlasDefine.COMMON_ICON_N, HKItemDefine.GetQualityImage(model.grade));
        // A row with zero item cost and zero mercenary cost marks the maximum level. The max-level
        // label then replaces the required-mercenary text.
        var isMaxLevel = starUpModel.item_num == 0 && starUpModel.mercen_model_num == 0;
        labelMaxLevel.gameObject.SetActive(isMaxLevel);
        materialHaveMercenNumLabel.gameObject.SetActive(!isMaxLevel);
        if (!isMaxLevel)
        {
            materialHaveMercenNumLabel.text = string.Format("[7eadb8]Required [c7e8ef]{0}[-] mercenary of same kind", starUpModel.mercen_model_num);
        }
        SetMaterialMercenNumLabel(0);
        for (int i = 0; i < materialItemList.Count; i++)
        {
            // Only the first mercen_model_num slots are shown, so with 2 required, slots 0 and 1.
            // Reposition then re-lays out the table for the changed visibility.
            materialItemList[i].gameObject.SetActive(starUpModel.mercen_model_num > i);
        }
        materialItemTable.Reposition();
    }
    /// <summary>
    /// Public so the owned count can be redrawn on its own, for example after items change.
    /// </summary>
    public void SetExpendNum()
    {
        int itemNum_I = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(starUpModel.item_id);
        int itemNum_II = starUpModel.item_num;

        // Shows owned/required, with the owned count in red when short. For example, 3 owned of 5
        // needed prints a red 3/5.
        if (itemNum_I < itemNum_II)
        {
            materialItemNumLabel.text = string.Format("[ff0000]{0}[-][2fdcd6]/[-][7eadb8]{1}[-]", itemNum_I, itemNum_II);
        }
        else
        {
            materialItemNumLabel.text = string.Format("[7eadb8]{0}[-][2fdcd6]/[-][7eadb8]{1}[-]", itemNum_I, itemNum_II);
        }
    }

    /// <summary>
    /// 设置数量标签
    /// </summary>
    /// <param name="num"></param>
    void SetMaterialMercenNumLabel(int num)
    {
        // The count stays red until num reaches the required count.
        var color = num >= starUpModel.mercen_model_num ? "7eadb8" : "ff0000";
        materialMercenNumLabel.text = string.Format("[7eadb8]Added[-]   [{2}]{0}[-][2fdcd6] / [-][7eadb8]{1}[-]", num, starUpModel.mercen_model_num, color);
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="_data"></param>
    public void SetData(HKMercenBaseData _data)
    {
        // Effects are prepared and the shared material list is cleared before any data is stored.
        // A null mercenary therefore still leaves a reset panel.
        ClearData();
        SetParticle();
        data = _data;
        // Stored in the singleton so that Refresh and AutoInlay can read the mercenary back.
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().jinjie_Mercen = data;
        if (data == null) return;
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().VerifyUpStarForStarGrade(data);
        SetMercenData();

        lv_Now_Label.text = "[5F7477]Lv.[C6E7EC]" + data.starServer;
        // The preview level is always the current star plus one.
        lv_Preview_Label.text = "[5F7477]Lv.[C6E7EC]" + (data.starServer + 1);

        mainMercen.SetData(data);
        // Builds two parallel multi-line strings, one with stat names and one with values, in a
        // fixed order. The order is HP, attack, defence, crit, crit resist, damage bonus, damage
        // reduction, then the three growth values, which are floored. The last line has no
        // newline, so the line count matches attrValueAdd_Label.
        var attrStr_Now = new StringBuilder();
        var valueStr_Now = new StringBuilder();
        var type = HKSpritePropertyDefine.GetPropertyType((int)HKPropertyType.血量);
        attrStr_Now.AppendFormat("{0}\n", type.keyname);
        valueStr_Now.AppendFormat("{0}\n", data.hp);
        type = HKSpritePropertyDefine.GetPropertyType((int)HKPropertyType.攻击力);
        attrStr_Now.AppendFormat("{0}\n", type.keyname);
        valueStr_Now.AppendFormat("{0}\n", data.attack);
        type = HKSpritePropertyDefine.GetPropertyType((int)HKPropertyType.防御力);
        attrStr_Now.AppendFormat("{0}\n", type.keyname);
        valueStr_Now.AppendFormat("{0}\n", data.defence);
        type = HKSpritePropertyDefine.GetPropertyType((int)HKPropertyType.暴击);
        attrStr_Now.AppendFormat("{0}\n", type.keyname);
        valueStr_Now.AppendFormat("{0}\n", data.critical);
        type = HKSpritePropertyDefine.GetPropertyType((int)HKPropertyType.暴击抗性);
        attrStr_Now.AppendFormat("{0}\n", type.keyname);
        valueStr_Now.AppendFormat("{0}\n", data.critical_break);
        type = HKSpritePropertyDefine.GetPropertyType((int)HKPropertyType.增伤百分比);
        attrStr_Now.AppendFormat("{0}\n", type.keyname);
        valueStr_Now.AppendFormat("{0}\n", data.hurt_add);
        type = HKSpritePropertyDefine.GetPropertyType((int)HKPropertyType.减伤百分比);
        attrStr_Now.AppendFormat("{0}\n", type.keyname);
        valueStr_Now.AppendFormat("{0}\n", data.hurt_red);
        attrStr_Now.AppendFormat("HP Growth\n");
        valueStr_Now.AppendFormat("{0}\n", Mathf.FloorToInt(data.model.add_hp));
        attrStr_Now.AppendFormat("ATK Growth\n");
        valueStr_Now.AppendFormat("{0}\n", Mathf.FloorToInt(data.model.add_attack));
        attrStr_Now.AppendFormat("DEF Growth");
        valueStr_Now.AppendFormat("{0}", Mathf.FloorToInt(data.model.add_defence));

        attrTitle_Now_Label.text = attrStr_Now.ToString();
        attrValue_Now_Label.text = valueStr_Now.ToString();

        // The preview column repeats the current values. The increases appear only in
        // attrValueAdd_Label.
        attrTitle_Preview_Label.text = attrTitle_Now_Label.text;
        attrValue_Preview_Label.text = attrValue_Now_Label.text;

        var grade = data.starServer + 1;
        // Gets the model row for the next star. If none exists, the increase label stays empty
        // from ClearData.
        var nextModel = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenSpellModel(data.id, grade);
        if (nextModel != null)
        {
            var valueStr = new StringBuilder();
            // Growth applies once per level above 1. For example, next hp 100, add_hp 10, level 5
            // and current hp 130 gives 100 + 10*4 - 130 = +10.
            var level = data.level - 1;
            valueStr.AppendFormat("+ {0}\n", Mathf.FloorToInt(nextModel.hp + nextModel.add_hp * level - data.hp));
            valueStr.AppendFormat("+ {0}\n", Mathf.FloorToInt(nextModel.attack + nextModel.add_attack * level - data.attack));
            valueStr.AppendFormat("+ {0}\n", Mathf.FloorToInt(nextModel.defence + nextModel.add_defence * level - data.defence));
            valueStr.AppendFormat("+ {0}\n", Mathf.FloorToInt(nextModel.critical - data.critical));
            valueStr.AppendFormat("+ {0}\n", Mathf.FloorToInt(nextModel.critical_break - data.critical_break));
            valueStr.AppendFormat("+ {0}\n", Mathf.FloorToInt(nextModel.hurt_add - data.hurt_add));
            valueStr.AppendFormat("+ {0}\n", Mathf.FloorToInt(nextModel.hurt_red - data.hurt_red));
            // The last three lines compare the growth rates themselves, not the totals.
            valueStr.AppendFormat("+ {0}\n", Mathf.FloorToInt(nextModel.add_hp - data.model.add_hp));
            valueStr.AppendFormat("+ {0}\n", Mathf.FloorToInt(nextModel.add_attack - data.model.add_attack));
            valueStr.AppendFormat("+ {0}", Mathf.FloorToInt(nextModel.add_defence - data.model.add_defence));
            attrValueAdd_Label.text = valueStr.ToString();
        }
        SetSkillItem();
    }

    /// <summary>
    /// 设置技能tip
    /// </summary>
    void SetSkillItem()
    {
        int skillId = 0;
        int skillId_New = 0;
        // The skill field holds '#'-separated ids, and each part must parse as an integer or
        // int.Parse throws. For "101#102#103" with 101 learned, 102 is shown.
        string[] skillAry = data.model.skill.Split('#');
        foreach (string skill in skillAry)
        {
            skillId_New = int.Parse(skill);
            if (!VerifyMercenSkillOpen(skillId_New))
            {
                skillId = skillId_New;
                break;
            }
        }
        // The tip is hidden when every listed skill is already learned.
        skillItemObj.SetActive(skillId > 0);
        if (skillId > 0)
        {
            skillItem.SetData(skillId);
            var model = DataBaseManager<HKMercenSpellManager, table_mercen_skill>.GetInstance().GetMercenSpellModel(skillId, 1);
            labelSkillName.text = string.Format("[7eadb8]{0}[-][2fdcd6]{1}[-]", "Star up and learn skill", model.skill_name_i18n);
        }
    }

    bool VerifyMercenSkillOpen(int _spellId)
    {
        // A skill counts as learned when its id is a key in the mercenary's spellData.
        return data.spellData.ContainsKey(_spellId);
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    public void Refresh()
    {
        // Called after a successful upgrade. Effects and sound start at once, and after 0.9 s the
        // panel reloads from jinjie_Mercen in the singleton.
        showPar = true;
        ShowSucceedEffect();

        HKAudio.Play("Sound_UI_Mercen_Upgrade");
        vp_Timer.In(0.9f, () =>
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Starred up", HKMsgTipsTools.eTipsStyle.Caption);
            showPar = false;
            SetData(HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().jinjie_Mercen);
        });
    }

    /// <summary>
    /// 清除数据
    /// </summary>
    void ClearData()
    {
        // Resets the labels, the slot visuals and the shared material list, and shows the start
        // button again.
        attrTitle_Now_Label.text = string.Empty;
        attrValue_Now_Label.text = string.Empty;
        attrValueAdd_Label.text = string.Empty;
        startBtn.gameObject.SetActive(true);
        SetDefaultItems();
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList.Clear();
    }

    /// <summary>
    /// 素材Item点击
    /// </summary>
    /// <param name="_item"></param>
    void OnMaterialItemClick(MercenSimpleItem _item)
    {
        // Clicking an empty slot opens the selection page with the required count, after the same
        // checks AutoInlay uses. If there are no same-type candidates, nothing opens.
        if (_item.data == null)//添加
        {
            if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().VerifyUpStarForStarGrade(data))
            {
                return;
            }
            if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().UpStarHaveMercenNum(starUpModel))
            {
                return;
            }
            var ownList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetUpStarSameType(data, data.id);
            if (ownList.Count() == 0)
            {
                return;
            }
            object[] _param = { HKUIDefine.WindowType.MercenSelectWindow_ForUpStar, starUpModel.mercen_model_num };
            HKEventSystem.getInstance().broadcastEvent((int)HKEventDefine.eGameEvent.eGameEvent_OpenSelectMercenPage, _param);
        }
        else//删除
        {
            // Clicking a filled slot removes its mercenary from the shared list, empties the slot
            // and updates the count.
            var materiaList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList;
            if (materiaList.Contains(_item.data))
            {
                materiaList.Remove(_item.data);
            }
            _item.SetData(null);
            SetMaterialMercenNumLabel(materiaList.Count);

            // When the last material is removed, the whole panel is rebuilt for the same
            // mercenary.
            if (materiaList.Count == 0)
            {
                ClearData();
                SetData(data);
                return;
            }

            var materiaIdList = new List<int>();
            for (int i = 0; i < materiaList.Count; i++)
            {
                materiaIdList.Add(materiaList[i].id);
            }
        }
    }

    /// <summary>
    /// 自动进阶 -> 查为进阶类型最低的同类型佣兵
    /// </summary>
    void AutoInlay()
    {
        // Collects same-type mercenaries, filters them through GetUpStarList and removes the one
        // being advanced. It then takes the lowest-grade candidates up to the required count.
        if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().VerifyUpStarForStarGrade(data))
        {
            return;
        }
        if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().UpStarHaveMercenNum(starUpModel))
        {
            return;
        }
        var ownList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetUpStarSameType(data, data.id);
        if (ownList.Count() == 0)
        {
            return;
        }
        ownList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetUpStarList(ownList);
        if (ownList.Count == 0)
        {
            return;
        }
        //去除点击的佣兵
        if (ownList.Contains(HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().jinjie_Mercen))
            ownList.Remove(HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().jinjie_Mercen);

        // Sorts ascending by grade so the lowest-grade candidates are used first. For example,
        // with grades 3, 1 and 2 and 2 required, grades 1 and 2 are taken.
        ownList = ownList.OrderBy(l => l.model.grade).ToList();

        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList.Clear();
        List<int> materialIdList = new List<int>();
        //插入素材
        for (int i = 0; i < ownList.Count; i++)
        {
            HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList.Add(ownList[i]);
            materialIdList.Add(ownList[i].id);
            // Stops at the required count. If fewer candidates exist, all of them are added and
            // VerifyUpStar later reports too few.
            if (materialIdList.Count == starUpModel.mercen_model_num)
                break;
        }
        SetMaterials();

    }

    /// <summary>
    /// 设置材料
    /// </summary>
    public void SetMaterials(float delayTime = 0)
    {
        // The count label restarts at 0 and rises as each slot's timer fires.
        SetMaterialMercenNumLabel(0);
        vp_Timer.In(delayTime, () =>
        {
            var matList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList;
            if (matList.Count == 0) return;
            for (int i = 0; i < materialItemList.Count; i++)
            {
                if (i < matList.Count)
                {
                    //添加素材
                    SetItemData((i + 1) * 0.2f, materialItemList[i], matList[i], materialIntoList[i], i + 1, i + 1 == matList.Count);
                }
                else
                {
                    // Slots beyond the list are emptied.
                    materialItemList[i].SetData(null);
                }
            }
            if (matList.Count > 0)
            {
                // Buttons stay hidden until the last slot finishes animating.
                SetAutoInlay(false);
            }
        });
    }

    void SetItemData(float delayTime, MercenSimpleItem _item, HKMercenBaseData _data, ParticleSystem _particle, int indexNum, bool lastItem = false)
    {
        vp_Timer.In(delayTime, () =>
        {
            // indexNum is 1-based, so the label counts up from 1 to the list size.
            SetMaterialMercenNumLabel(indexNum);
            _item.SetData(_data);
            HKAudio.Play("Sound_UI_Mercen_AddItem");
            // Stopping before playing restarts the effect from its beginning. The same pair of
            // calls is used for every effect in this class.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(_particle, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(_particle, true);
            if (lastItem) SetAutoInlay(true);
        });
    }

    /// <summary>
    /// 重置素材
    /// </summary>
    public void SetDefaultItems()
    {
        // Clears only the slot visuals. The shared materialList is cleared by ClearData instead.
        for (int i = 0; i < materialItemList.Count; i++)
        {
            materialItemList[i].SetData(null);
        }
    }

    /// <summary>
    /// 点击成功后的播放效果
    /// </summary>
    public void ShowSucceedEffect()
    {
        // Puts each dot particle on its slot. Each filled slot then gets a material burst and a
        // recorded path to the main mercenary, shaped by the two control points.
        for (int i = 0; i < materialItemList.Count; i++)
        {
            var trans = materialItemList[i].transform;
            dotParList[i].transform.localPosition = trans.localPosition;
        }
        showPar = true;
        showDotPar = false;
        dotPathDict.Clear();
        dotIndexList.Clear();
        for (int i = 0; i < materialItemList.Count; i++)
        {
            var item = materialItemList[i];
            if (item.data != null)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(materialParList[i], false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(materialParList[i], true);
                dotIndexList.Add(i);
                dotPathDict.Add(i, GetBezierPath(dotDuration, item.transform.localPosition,
                    mainMercen.transform.localPosition, pointSp1.transform.localPosition, pointSp2.transform.localPosition));
            }
        }
        // After delayShowDot the dots start and Update begins moving them.
        vp_Timer.In(delayShowDot, () =>
        {
            for (int i = 0; i < dotIndexList.Count; i++)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(dotParList[i], false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(dotParList[i], true);
            }
            showDotPar = true;
        });
        // When the dot time is over, the growth effect plays on the main mercenary and movement
        // stops.
        vp_Timer.In(delayShowDot + dotDuration, () =>
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(growupEquipPar, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(growupEquipPar, true);
            showDotPar = false;
        });

    }

    #region 贝塞尔曲线

    /// <summary>
    /// Takes the duration, start, end and two control points. ShowSucceedEffect stores the returned
    /// list, which Update consumes one point per frame.
    /// </summary>
    public List<Vector3> GetBezierPath(float duration, Vector3 beginPos, Vector3 endPos, Vector3 point1, Vector3 point2)
    {
        return null;
    }
    #endregion


    /// <summary>
    /// 设置特效
    /// </summary>
    void SetParticle()
    {
        // Fills each particle list up to the slot count by cloning element 0, which must exist.
        // Entries that are already present are kept, so repeat calls are cheap.
        for (int i = 0; i < materialItemList.Count; i++)
        {
            if (dotParList.Count <= i)
            {
                dotParList.Add(null);
            }
            if (dotParList[i] == null)
            {
                var particle = Instantiate(dotParList[0].gameObject);
                var par = particle.GetComponent<ParticleSystem>();
                // Dot clones go under the shared parent, while the material and intake clones
                // below go under their own slot. Position and scale are reset after reparenting.
                par.transform.parent = dotParPartent;
                par.transform.localPosition = Vector3.zero;
                par.transform.localScale = Vector3.one;
                dotParList[i] = par;
            }
        }
        for (int i = 0; i < materialItemList.Count; i++)
        {
            if (materialParList.Count <= i)
            {
                materialParList.Add(null);
            }
            if (materialParList[i] == null)
            {
                var particle = Instantiate(materialParList[0].gameObject);
                var par = particle.GetComponent<ParticleSystem>();
                par.transform.parent = materialItemList[i].transform;
                par.transform.localPosition = Vector3.zero;
                par.transform.localScale = Vector3.one;
                materialParList[i] = par;
            }
        }
        for (int i = 0; i < materialItemList.Count; i++)
        {
            if (materialIntoList.Count <= i)
            {
                materialIntoList.Add(null);
            }
            if (materialIntoList[i] == null)
            {
                var particle = Instantiate(materialIntoList[0].gameObject);
                var par = particle.GetComponent<ParticleSystem>();
                par.transform.parent = materialItemList[i].transform;
                par.transform.localPosition = Vector3.zero;
                par.transform.localScale = Vector3.one;
                materialIntoList[i] = par;
            }
        }
    }

    /// <summary>
    /// 清理特效
    /// </summary>
    public void ClearParticle()
    {
        // Stops every entry except the template at index 0 and drops it from the list. The next
        // SetParticle clones fresh copies.
        while (dotParList.Count > 1)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(dotParList[1], false);
            dotParList.RemoveAt(1);
        }
        while (materialParList.Count > 1)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(materialParList[1], false);
            materialParList.RemoveAt(1);
        }
        while (materialIntoList.Count > 1)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(materialIntoList[1], false);
            materialIntoList.RemoveAt(1);
        }
    }
}
