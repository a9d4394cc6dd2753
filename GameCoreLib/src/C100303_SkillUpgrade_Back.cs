using GameCoreLib;

/// <summary>
/// 技能升级返回：技能id与升级后的等级。服务器第一次下发的技能是新解锁的技能，弹出技能解锁窗口。
/// The code names no field order: short skill id (as SkillUpgrade sends it), then the level of
/// HKSpellItemData (its width is a guess).
/// </summary>
public class C100303_SkillUpgrade_Back
{
    public static void parseData()
    {
        int spellId = VelbeLio.HKNetWorkMessageBack.ReadShort();
        int level = VelbeLio.HKNetWorkMessageBack.ReadShort();
        SetSpellLevel(spellId, level, true);
    }

    /// <summary>
    /// Keeps the level in HKSpellNetData (a skill not held before is unlocked: listed with the active
    /// skills or the talents, and queued in SkillOpenWin), installs it on the hero at that level and
    /// redraws the open skill window.
    /// </summary>
    public static void SetSpellLevel(int _spellId, int _level, bool _spell)
    {
        HKSpellNetData netData = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance();
        HKSpellItemData data = netData.GetSpellItemDataById(_spellId);
        if (data == null)
        {
            data = new HKSpellItemData();
            netData.m_spellData[_spellId] = data;
            netData.m_spellItemList.Add(new System.Collections.Generic.KeyValuePair<int, HKSpellItemData>(_spellId, data));
            // The skill window lists the active skills in the order they came, the talents apart.
            (_spell ? netData.m_zhudongSpellList : netData.m_passiveSpellList).Add(_spellId);
            data.level = _level;
            OpenSkill(_spellId);
        }
        data.level = _level;
        // The hero fights with the skill at its new level.
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (hero != null)
        {
            hero.LearnAndInstallByid(_spellId, _level);
        }

        HKSkillLayerWindowManager win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKSkillLayerWindowManager>(HKUIDefine.WindowType.SkillWindow, false);
        if (win != null && HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.SkillWindow))
        {
            HKSpellLayer layer = win.m_SpellLayer.GetComponent<HKSpellLayer>();
            if (layer != null && layer.gameObject.activeInHierarchy)
            {
                layer.CreateSkillItems();
                layer.RefreshSpellDes();
            }
            win.UpgradeSuccess(_spell, null);
            win.UpdateToggleButton();
        }
    }

    /// <summary>
    /// 技能解锁：技能表里的名字、说明与图标交给技能解锁窗口
    /// </summary>
    private static void OpenSkill(int _spellId)
    {
        table_skill skill = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellDataById(_spellId);
        if (skill == null)
        {
            return;
        }
        OpenSkillItem item = new OpenSkillItem();
        item.skillName = skill.skill_name_i18n;
        item.skillDesc = skill.tips_i18n;
        item.skillIcon = skill.skill_icon;
        HKSkillOpenUI win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKSkillOpenUI>(HKUIDefine.WindowType.SkillOpenWin, true);
        win.SetOpenSkillData(item);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SkillOpenWin, false);
    }
}
