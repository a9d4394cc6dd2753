/*
 * The fight-button window. RefreshSkill keys each HKUISkillAttack by its spell short key, fills
 * icons from the hero's spell groups, and marks slots without a spell as locked. Locked slots get
 * unlock-level text while transformed (via HKUIBianShenControlWindow) or in the single-instance
 * state (UpdateButtonState). Update forwards gamepad buttons to skill presses. OnOpen closes the
 * window in the main city; otherwise it refreshes the slots and may start the first-use attack
 * guide. Other code finds a slot through the static getSkillCd, which reads the map built by
 * RefreshSkill.
 */
using System.Linq;
using System.Runtime.InteropServices;
using UnityEngine;
using System.Collections.Generic;
using GameCoreLib;
using Assets.CymeRix.HKModel.HKUI.L;
using CatLib;
using ElnoDex;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.FightButton,
LayerType = WindowLayerType.Permanent)]
public class HKUISkillControlWindow : HKUIWindowBase ,HKGuideCommpant
{
    public GameObject m_showGuideObject;
    public GameObject m_selectedFlag;
    public GameObject m_selectedGuideEffect;
    /// <summary>
    /// Update indexes this array by fixed positions and needs exactly six entries. Each entry's
    /// getSkillGroup must be unique, or skillMap.Add in RefreshSkill throws.
    /// </summary>
    public HKUISkillAttack[] skillsObject;

    /// <summary>
    /// Cleared and refilled on every RefreshSkill; getSkillCd reads it.
    /// </summary>
    private Dictionary<HKSpellDefine.SpellShortKey, HKUISkillAttack> skillMap =
        new Dictionary<HKSpellDefine.SpellShortKey, HKUISkillAttack>();

    public ControlBtnAniChange[] styleBtns;
    void Start()
    {
        // Registered under the full type name, which is the same string GetInstanceName returns.
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this,gameObject, GetType().FullName);
        RefreshSkill();
        UpdateButtonState();
    }

    void Update()  
    {  
        // Runs only while the first reported joystick has a non-empty name.
        if(Input.GetJoystickNames().Length>0&&!string.IsNullOrEmpty(Input.GetJoystickNames()[0]))  
        {  
            if(skillsObject.Count()!=6)  
                return;  
            // Button 0 is held-aware and drives slot 2 on both down and up. Buttons 1, 2, 3 and 4
            // send only a press to slots 4, 3, 1 and 0, when the button is released.
            if(Input.GetKeyDown(KeyCode.JoystickButton0))  
            {  
                skillsObject[2].press(skillsObject[2].gameObject,true);
            }  
            if(Input.GetKeyUp(KeyCode.JoystickButton0))  
            {
                skillsObject[2].press(skillsObject[2].gameObject, false);
                HKDebug.Log("A");
            }  
            if(Input.GetKeyUp(KeyCode.JoystickButton1))  
            {
                skillsObject[4].press(skillsObject[4].gameObject, true);
                HKDebug.Log("B");
            } 
            if(Input.GetKeyUp(KeyCode.JoystickButton2))  
            {
                skillsObject[3].press(skillsObject[3].gameObject, true);
                HKDebug.Log("X");
            }  
            if(Input.GetKeyUp(KeyCode.JoystickButton3))  
            {
                skillsObject[1].press(skillsObject[1].gameObject, true);
                HKDebug.Log("Y");
            }

            if(Input.GetKeyUp(KeyCode.JoystickButton4))  
            {
                skillsObject[0].press(skillsObject[0].gameObject, true);
            }
        }  
    }

    public  override void OnOpen()
    {
        // In the main city this window asks the UI manager to close it and skips all setup.
        if(HKToolsUtil.GetCurrentSceneNameByRuntime()=="HKScene_MainCity")
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FightButton);
        }
        else
        {
            var hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
            if (hero != null)
                HKEventSystem.getInstance()
                    .broadcastEvent(1063, (HKSpriteDefine.HKPlayerState)hero.Data.occupation);
            base.OnOpen();
            bool isNewBie = HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().IsInSignleInstance();
            if (isNewBie)
            {
                ShowGuideByFirstUse();
            }
            // The window is kept between fights: skills learned or moved since show on each opening.
            RefreshSkill();
            UpdateButtonState();
            ChangeBtnStyle();
        }

    }

    public override void OnClose()
    {
        // Releases slot 2, the slot the gamepad can hold down, so it is not left pressed after the
        // window closes.
        skillsObject[2].press(skillsObject[2].gameObject, false);
        base.OnClose();
    }

    /// <summary>
    /// For each slot, a hero spell for its group means the whole group is stored, the slot is
    /// unlocked, its icon is set and the lock is hidden. Otherwise the slot is locked and its lock
    /// sprite or unlock text depends on the transformation window. Every slot with exactly two fill
    /// sprites is emptied at the end.
    /// </summary>
    public void RefreshSkill()
    {
        skillMap.Clear();
        foreach (HKUISkillAttack skillAttack in skillsObject)
        {
            skillAttack.CdNumUiLabel.text = string.Empty;
            // The map is filled before the lock checks, so getSkillCd finds locked slots too.
            skillMap.Add(skillAttack.getSkillGroup(), skillAttack);

            HKSpellDefine.SpellShortKey _type = skillAttack.getSkillGroup();
            HKSpellDataL _firstData =
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GetFirtSpellByGroupIndex(_type);
            if (_firstData != null)
            {
                skillAttack.skillGroup =
                    HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GetSpellGroupByGroupIndex(_type);
                HKDebug.Log("====spel short key = " + _type);
                for (int i = 0; i < skillAttack.skillGroup.Count; i++)
                {
                    HKSpellDataL spellDataL = skillAttack.skillGroup[i];
                    if (spellDataL != null)
                        HKDebug.Log("====spell data l = " + spellDataL.Data.id);
                }

                skillAttack.setUnLock(true);
                HKIconManager.SetImage(skillAttack.icon,HKAtlasDefine.SKILL_ICON_New, _firstData.Data.skill_icon);
                if (skillAttack.LockUiSprite != null)
                    skillAttack.LockUiSprite.gameObject.SetActive(false);
            }
            else
            {
                skillAttack.setUnLock(false);
                // Looked up without creating it; when it is absent, the slot just shows its lock
                // sprite.
                var controlWindow=HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIBianShenControlWindow>(HKUIDefine.WindowType.BianShenControlWindow,false);
                if (controlWindow != null)
                {
                    // Not transformed: the single-instance unlock text from UpdateButtonState is
                    // applied instead; this call loops over all slots.
                    if (controlWindow.IsTurning)
                    {
                        if (HKToolsUtil.GetCurrentSceneNameByRuntime() != "HKScene_Experience")
                        {
                            int index = -1;
                            // Spell01 to Spell03 map to positions 0 to 2 in the transformed form's
                            // active skill list; any other key keeps -1 and gets no text.
                            switch (_type)
                            {
                                case HKSpellDefine.SpellShortKey.Spell01:
                                    index = 0;
                                    break;
                                case HKSpellDefine.SpellShortKey.Spell02:
                                    index = 1;
                                    break;
                                case HKSpellDefine.SpellShortKey.Spell03:
                                    index = 2;
                                    break;
                            }

                            if (index >= 0 && TurnedStaticData.CurTurnedId != -1)
                            {
                                var lst =
                                    HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance()
                                        .GetBianShenZhuDongSkill(TurnedStaticData.CurTurnedId);
                                // Only a list of exactly three entries is used, which keeps index
                                // 0 to 2 in range.
                                if (lst.Count == 3)
                                {
                                    if (!HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellData.ContainsKey(lst[index]))
                                    {
                                        var dt = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance()
                                            .GetSpellDataById(lst[index]);
                                        // Shown level is unlock_level divided by 10, floored, plus
                                        // 1: unlock_level 25 gives "Level 3".
                                        string strText = FormatHelper.Formatted("Level {0}\n unlock", (Mathf.FloorToInt(dt.unlock_level/10)+1));
                                        skillAttack.CdNumUiLabel.fontSize = 20;
                                        skillAttack.CdNumUiLabel.text = strText;
                                    }
                                    else
                                        skillAttack.CdNumUiLabel.text = string.Empty;
                                }
                                    
                            }
                            
                        }
                        else if(skillAttack.LockUiSprite != null)
                            skillAttack.LockUiSprite.gameObject.SetActive(true);
                    }
                    else
                        UpdateButtonState();
                }
                else if (skillAttack.LockUiSprite != null)
                    skillAttack.LockUiSprite.gameObject.SetActive(true);
                    
            }

            if (skillAttack.cdGameobj != null&&skillAttack.cdGameobj.Length==2)
            {
                skillAttack.cdGameobj[0].fillAmount = 0;
                skillAttack.cdGameobj[1].fillAmount = 0;
            }
        }
    }


    /// <summary>
    /// Returns null when GetWindow gives no object for the fight-button window, or the key has no
    /// slot. The result reflects the map from the last RefreshSkill.
    /// </summary>
    public static HKUISkillAttack getSkillCd(HKSpellDefine.SpellShortKey _type)
    {
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.FightButton,false);
        if (obj == null)
            return null;
        var skillWindow = obj.GetComponent<HKUISkillControlWindow>();
        HKUISkillAttack skillAttack;
        if (skillWindow.skillMap.TryGetValue(_type, out skillAttack) && skillAttack != null)
        {
            return skillAttack;
        }
        return null;
    }


    //引导
    public void GuideProgress(HKGuideBaseData _baseData)
    {
        if (_baseData == null)
            return;

        //第一步骤
        if (_baseData.sequence == 1)
        {
            HKDebug.LogOrange("引导第一步。。。。");
        }
    }
    //引导结束,表示流程都完毕了
    public void GuideClear()
    {
        HKDebug.Log("引导完毕，处理后续事件");
    }

    public string GetInstanceName()
    {
        return GetType().FullName;
    }

    /// <summary>
    /// 切换战斗界面按钮风格
    /// </summary>
    public void ChangeBtnStyle()
    {
        // The array is copied into a list only to run ForEach; each button switches its own style.
        List<ControlBtnAniChange> lstbtns = new List<ControlBtnAniChange>(styleBtns);
        lstbtns.ForEach((s) =>
        {
            s.ChangeControlBtnStyle();
        });
    }

    /// <summary>
    /// 配置新手引导
    /// </summary>
    public void ShowGuideByFirstUse()
    {
        List<HKSpellDefine.SpellShortKey> lstIndex = new List<HKSpellDefine.SpellShortKey>();
        lstIndex.Add(HKSpellDefine.SpellShortKey.spell00);


        List<HKSpellDefine.SpellShortKey> lst = lstIndex;
        for (int i = 0; i < lst.Count; i++)
        {
            HKSpellDefine.SpellShortKey img = lst[i];
            bool result = ShowSpellClickGuide(img);
            if (result)
                break;
        }
    }

    /// <summary>
    /// Returns true when the hero has the spell and its use flag is unset. If the current newbie
    /// guide id is the auto-fight id, it returns without marking anything. Otherwise it sets the
    /// flag and starts the normal-attack guide only when no guide sequence is running (m_currentSeq
    /// is -1). A missing or already-used spell hides m_showGuideObject and returns false.
    /// </summary>
    bool ShowSpellClickGuide(HKSpellDefine.SpellShortKey _SpellShortKey)
    {
        var data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GetFirtSpellByGroupIndex(_SpellShortKey);
        if (data != null)
        {
            int lv = data.Data.id;
            bool rst =  HKCommondSetting.GetSkillUseState(_SpellShortKey.ToString());
            if (!rst)
            {
                int id = DataBaseManager<HKGuideNoviceDataManager, table_guide_novice>.GetInstance()
                    .GetCurrentNewBieId();
                if (id == DataBaseManager<HKGuideNoviceDataManager, table_guide_novice>.GetInstance().m_autoFightId)
                {
                    return true;
                }
                CloseSpellClickGuide(_SpellShortKey);

                if (HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().m_currentSeq == -1)
                {
                    HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().StartGuideByLocal(
                        DataBaseManager
                            <HKGuideNoviceDataManager, table_guide_novice>.GetInstance().m_guideNormalAttack);
                }
                return true;
            }
        }
        m_showGuideObject.SetActive(false);
        return false;
    }

    /// <summary>
    /// 关闭引导
    /// </summary>
    /// <param name="_SpellShortKey"></param>
    public void CloseSpellClickGuide(HKSpellDefine.SpellShortKey _SpellShortKey)
    {
        // No spell in this group means nothing is written.
        var spellData = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GetFirtSpellByGroupIndex(_SpellShortKey);
        if (spellData == null)
            return;
        int spellId = spellData.Data.id;
        bool isUsed = HKCommondSetting.GetSkillUseState(_SpellShortKey.ToString());
        if (!isUsed)
            CatLib.App.Make<IConfigManager>().Set(HKSpriteManager.heroId + "_" + "SkillUseState_" + _SpellShortKey.ToString(), true); 

    }

    /// <summary>
    /// Runs only in the single-instance state. It acts on slots that have no hero spell but do have
    /// a lock sprite: it hides the lock and writes unlock text into the cooldown label.
    /// </summary>
    public void UpdateButtonState()
    {
        var isTrueNewBie = HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().IsInSignleInstance();
        if (isTrueNewBie == false)
            return;

        var skillLevelLst = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_zhudongSpellList;

        foreach (HKUISkillAttack skillAttack in skillsObject)
        {
            skillAttack.CdNumUiLabel.text = string.Empty;
            HKSpellDefine.SpellShortKey _type = skillAttack.getSkillGroup();
            HKSpellDataL _firstData =
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GetFirtSpellByGroupIndex(_type);
            if (_firstData == null && skillAttack.LockUiSprite != null)
            {
                skillAttack.LockUiSprite.gameObject.SetActive(false);
                string strText = string.Empty;
                int tmpIndex = -1;
                // Spell01 to Spell04 map to positions 1 to 4 of m_zhudongSpellList, so Spell04
                // needs at least five entries. Other keys keep -1 and clear the label.
                switch (_type)
                {
                    case HKSpellDefine.SpellShortKey.Spell01:
                        tmpIndex = 1;
                        break;
                    case HKSpellDefine.SpellShortKey.Spell02:
                        tmpIndex = 2;
                        break;
                    case HKSpellDefine.SpellShortKey.Spell03:
                        tmpIndex = 3;
                        break;
                    case HKSpellDefine.SpellShortKey.Spell04:
                        tmpIndex = 4;
                        break;
                }
                if (tmpIndex >= 0 && skillLevelLst != null)
                {
                    var data =
                        HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance()
                            .GetSpellItemDataById(skillLevelLst[tmpIndex]);
                    // Existing item data for that spell id means it is already owned, so no text
                    // is shown.
                    if (data != null)
                        strText = string.Empty;
                    else
                    {
                        var dt = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance()
                            .GetSpellDataById(skillLevelLst[tmpIndex]);
                        // Unlike RefreshSkill, the raw level is shown: unlock_level 12 gives
                        // "12Lv." with "Unlock" on the next line.
                        strText = dt.unlock_level + "Lv.\nUnlock";
                    }
                }

                skillAttack.CdNumUiLabel.fontSize = 20;
                skillAttack.CdNumUiLabel.text = strText;
            }
        }
    }
}
