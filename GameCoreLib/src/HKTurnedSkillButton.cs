/*
 * Fills one skill button in the turned window. The button reads the upgrade row in data, the
 * turned level row in TableTurnedData, and isUnlock, all of which the caller sets before
 * UpdaeInfo. A locked skill gets a greyed name, unlock text built from the turned type and study
 * level, and either the lock icon or the skill icon depending on the window state. An unlocked
 * skill shows its icon and level. Its upgrade marker appears only below max level, with the module
 * open, and when level, gold and item count all meet the next level's cost.
 */
using UnityEngine;
public class HKTurnedSkillButton : HKUIWindowBase
{
    [HideInInspector]
    public HKUITurnedWindow window;

    [HideInInspector]
    public table_skill_upgrade data;

    [HideInInspector]
    public table_turned_level TableTurnedData;

    [HideInInspector]
    public bool isUnlock;

    /// <summary>
    /// 技能图标
    /// </summary>
	public UISprite IconUiSprite;
    /// <summary>
    /// 技能名字
    /// </summary>
    public UILabel Name;
    /// <summary>
    /// 技能等级
    /// </summary>
    public UILabel Lv;
    /// <summary>
    /// 解锁等级
    /// </summary>
    public UILabel UnLockLv;

    /// <summary>
    /// 技能名字
    /// </summary>
    public UILabel NameUiLabel;

    /// <summary>
    /// 升级小图标
    /// </summary>
    public UISprite UpgradeUiSprite;

    public UISprite LockIcon;

    /// <summary>
    /// If data is null, an error is logged and the UI is left as it was.
    /// </summary>
    public void UpdaeInfo()
    {
        if (data == null)
        {
            HKDebug.Error("奇怪的错误，技能不能为空", "HKDEBUG");
            return;
        }
        if (NameUiLabel != null) { 
            NameUiLabel.text = data.skill_name_i18n;
        }

        //没有解锁
        if (!isUnlock)
        {
            // The bracketed hex prefixes are NGUI colour tags: grey for locked names, light for
            // unlocked ones.
            NameUiLabel.text = "[5e7479]" + NameUiLabel.text;
            if (UnLockLv != null)
            {
                Lv.enabled = false;
                // Builds the key from the turned type and study level: turned_type 3 with
                // study_level 25 gives 325.
                int id = TableTurnedData.turned_type * 100 + data.study_level;
                HKDebug.Log("turnedID: " + id);
                table_turned_level lev = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetTurnedData(id);
                if (lev != null)
                {
                    // The star count is study_level mod 10, with 0 mapped to 10, so 25 gives 5 and
                    // 30 gives 10; the result stays between 1 and 10.
                    int  stra= data.study_level % 10;
                    if ( stra == 0)
                    { 
                        stra = 10;
                    }
                    // Only the first four characters of the level's name are used in the unlock
                    // text.
                    UnLockLv.text = string.Format("[5e7479]{0}[c7e8ef]{1}[5e7479] Star unlocked", lev.name_i18n.Substring(0,4), stra);
                }
                else
                {
                    UnLockLv.text = string.Empty;
                }
                UpgradeUiSprite.gameObject.SetActive(false);
            }
            UnLockLv.gameObject.SetActive(true);
            if (LockIcon == null)
            { 
            // Falls back to the first UISprite found on UnLockLv or its children.
            LockIcon = UnLockLv.transform.GetComponentInChildren<UISprite>();
            }
            if (IconUiSprite != null)
            {
                // In the decompose state a locked skill shows only the lock icon; in any other
                // state it shows the skill icon.
                if (HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().window._windowState == HKTurnManager.WindowState.decompose)
                {
                    LockIcon.enabled = true; 
                    IconUiSprite.enabled = false;
                }
                else 
                {
                    LockIcon.enabled = false; 
                    IconUiSprite.enabled = true; 
                    table_skill turnedSkill = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellDataById(data.id);
                    if (IconUiSprite.atlas != null) 
                    {
                              IconUiSprite.atlas.name = string.Empty;
                    }
                    if (turnedSkill != null) 
                    {
                              IconUiSprite.spriteName = turnedSkill.skill_icon;
                     }
                 }
             }
            // The locked path returns here, so the level label and upgrade checks below are
            // skipped.
            return;
        }
        NameUiLabel.text = "[c7e8ef]" + NameUiLabel.text;
        if (LockIcon != null)
        {
            LockIcon.enabled = true; 
        }


        if (UnLockLv != null)
        {
            UnLockLv.gameObject.SetActive(false);
        }

        if (IconUiSprite != null)
        {
            IconUiSprite.enabled = true;
           // The icon comes from the spell table entry that has the same id as the upgrade row.
           table_skill Skill = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellDataById(data.id);

		     if(IconUiSprite.atlas != null)
	         {
				IconUiSprite.atlas.name = string.Empty;
		     }
            IconUiSprite.spriteName = Skill.skill_icon;

            // The skill's highest level comes from the upgrade table for this skill id.
            int maxLevel = DataBaseManager<HKSkillUpgradeDataManager, table_skill_upgrade>.GetInstance().GetSkillMaxLevel(data.id);
            //升满级情况
            if (data.level >= maxLevel || 
                !HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.BianShenSkillUpgrade))
            {
                // At max level, or with the skill-upgrade module closed, the upgrade marker is
                // hidden.
                UpgradeUiSprite.gameObject.SetActive(false);
            }
            else
            {
                // Fetches the row for level + 1; each check below can only clear IsEnough, never
                // set it back.
                table_skill_upgrade upData = DataBaseManager<HKSkillUpgradeDataManager, table_skill_upgrade>.GetInstance().GetKHkSkillUpgradeInfoById(data.id, data.level + 1);

              bool  IsEnough = true;
                //如果满足基本要求,看看资源是否判断
                if (upData.study_level > TableTurnedData.turned_level)
                {
                    // The next level needs a higher turned level than the current one.
                    IsEnough = false;
                }

                // There is not enough gold for the next level's cost.
                if (upData.study_mondy > HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold)
                {
                    IsEnough = false;
                }

                // The material item depends on turned type: types after AirCraft check item 9414,
                // all others check item 9415, both against study_turned_item_num.
                if (window.ViewItem.turnedType > HKTurnDefine.TurnedType.AirCraft)
                {
                    int count = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(9414);
                    if (count < upData.study_turned_item_num)
                    {
                        IsEnough = false;
                    }
                }
                else
                {
                    int count = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(9415);
                    if (count < upData.study_turned_item_num)
                    {
                        IsEnough = false;
                    }
                }
                // The marker shows only when all three requirements pass.
                UpgradeUiSprite.gameObject.SetActive(IsEnough);
            }
        }
       // Only reached for unlocked skills; level 7 shows as "Lv.7" with a grey prefix and a light
       // number.
       if (Lv != null)
        {
            Lv.enabled = true;
            Lv.text = "[5e7479]Lv.[c7e8ef]" + data.level.ToString();
        }
    }
}
