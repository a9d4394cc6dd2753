//================================================
//功能：技能图鉴预览界面
//日期：2016-12-29
//================================================
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;
using XLua;

[Hotfix]
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SkillWindow, LayerType = WindowLayerType.PrimaryWindow, HidePermanentWindow = true)]
public class HKSkillLayerWindowManager : HKUIWindowBase, HKGuideCommpant
{
    #region
    /// <summary>
    /// Tab items. UpdateToggleButton treats element 0 as the spell tab and element 1 as the passive
    /// tab, so at least two are needed.
    /// </summary>
    public List<HKUIMenuItem> m_menuLit = new List<HKUIMenuItem>();

    public GameObject m_SpellLayer;

    public GameObject m_PassiveLayer;

    public UIButton m_backButton;

    public UILabel m_titleNameLabel;

    public ParticleSystem m_spellUpgradeEffect;

    public ParticleSystem m_tianfuUpgradeEffect;

    /// <summary>
    /// Countdown label rewritten every second. Start may swap it for the time label of the
    /// Skill_Point entry in treaSureManagerWin.
    /// </summary>
    public UILabel m_updateTimeSkillPoint;

    /// <summary>
    /// Currency bar shown together with m_SpellLayer; treaSureManagerWin_1 is shown with
    /// m_PassiveLayer instead.
    /// </summary>
    public HKTreaSureManager treaSureManagerWin;

    public HKTreaSureManager treaSureManagerWin_1;
    #endregion


    private void Awake()
    {
        EventDelegate.Add(m_backButton.onClick, BackMainCity);
        for (int i = 0; i < m_menuLit.Count; i++)
        {
            // Each menu item is registered as a tab so that its clicks reach OnTabButtonClick.
            AddTabButton(m_menuLit[i]);
        }
    }

    private void Start()
    {
        // Registered under the full type name, the same string GetInstanceName returns.
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, this.GetType().FullName);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<int>(listener, HKDispatcherEventDefine.SpellInlay_Back,
            (_args =>
            {
                // When an assignment result arrives, this redraws the spell layer's key slots and
                // red points, then the tab red points.
                var layer = m_SpellLayer.GetComponent<HKSpellLayer>();
                layer.m_fightButtonLayer.UpdateKeyMap();
                layer.RefreshLayerRedPoint();
                UpdateToggleButton();
            }));
        
        // Only the last entry of the first bar's type list is checked. When it is Skill_Point, the
        // countdown is shown on that item's label.
        var _treasureType = treaSureManagerWin.treasureDefineList[treaSureManagerWin.treasureDefineList.Count - 1];
        if (_treasureType == HKTreaSureDefine.TreaSureType.Skill_Point)
        {
            var item = treaSureManagerWin.GetTreaSureItem(HKTreaSureDefine.TreaSureType.Skill_Point);

            m_updateTimeSkillPoint = item.timeLabel;
        }
        // The second bar's types are replaced with Gold, fenzuan and Diamond, and the bar starts
        // hidden until the passive tab is chosen.
        treaSureManagerWin_1.treasureDefineList.Clear();

        treaSureManagerWin_1.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
        treaSureManagerWin_1.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan); 
        treaSureManagerWin_1.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
        treaSureManagerWin_1.Refresh();
        treaSureManagerWin_1.gameObject.SetActive(false);
    }

    /// <summary>
    /// 界面打开调用。
    /// </summary>
    public override void OnOpen()
    {
        base.OnOpen();
        CheckModuleOpen();
        // Every open starts on the first tab.
        SelectTabByIndex(0);
        MenuAction();
        HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().RemoveTipsByType(HKModuleDefine.moduleType.Skill, null);
        HKRequestManager.getInstance().GetSkillPointUpdateTime();
        // Ticks once per second, starting now. Each open schedules another repeat, so OnClose must
        // cancel it; otherwise reopening would stack ticks that each decrement the shared counter.
        InvokeRepeating("UpdateSkillPointTime", 0, 1);
        
    }

    /// <summary>
    /// 升级成功
    /// </summary>
    //参数注释:_Spell类型 true-技能 false-天赋
    public void UpgradeSuccess(bool _Spell, GameObject _gameObject)
    {
        // true plays the spell upgrade effect and sound; false plays the passive ones.
        if (_Spell)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_spellUpgradeEffect);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_spellUpgradeEffect, true);
            HKAudio.Play("Sound_UI_Item_Use");
        }
        else
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_tianfuUpgradeEffect);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_tianfuUpgradeEffect, true);
            HKAudio.Play("Sound_CastSpell_at_5040_fly");
        }
    }

    private void MenuAction()
    {

    }

    /// <summary>
    /// 顶部菜单Tab按钮
    /// </summary>
    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        base.OnTabButtonClick(_menuClickItem);
        SetLayer(_menuClickItem);
    }

    /// <summary>
    /// 设置Layer
    /// </summary>
    private void SetLayer(HKUIMenuItem _menuItem)
    {
        var obj = _menuItem.gameObject;
        if (_menuItem.moduleType == HKModuleDefine.moduleType.BeiDongSkillUpgrade)
        {
            var b = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.BeiDongSkillUpgrade, true);
            // The passive tab is refused with a tip while its module is closed. Returning before
            // the layers change keeps the current layer on screen.
            if (!b)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("暂未开启");
                return;
            }
        }
        // Both layers are hidden first, so a module type that matches neither tab leaves both
        // hidden.
        m_SpellLayer.SetActive(false);
        m_PassiveLayer.SetActive(false);
        if (_menuItem.moduleType == HKModuleDefine.moduleType.Skill)
        {
            m_SpellLayer.SetActive(true);
            treaSureManagerWin.gameObject.SetActive(true);
            treaSureManagerWin_1.gameObject.SetActive(false);
        }

        if (_menuItem.moduleType == HKModuleDefine.moduleType.BeiDongSkillUpgrade)
        {
            m_PassiveLayer.SetActive(true);
            treaSureManagerWin_1.gameObject.SetActive(true);
            treaSureManagerWin.gameObject.SetActive(false);
        }

    	UpdateToggleButton();
    }

    public void UpdateToggleButton()
    {
        //处理红点
        var todoWithPassive = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().TodoWithPassive(); //天赋是否可升级
        var todoWithSpell = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().TodoWithSpell(); //技能是否可升级
        var todoWithInlaySpell = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().TodoWithInlaySpell();//技能是否可以装配
        if (todoWithSpell || todoWithInlaySpell)
        {
            HKUIMenuTool.SetItemShowRed(m_menuLit[0]);
        }
        else
        {
            HKUIMenuTool.SetItemShowRed(m_menuLit[0], false);
        }
        HKUIMenuTool.SetItemShowRed(m_menuLit[1], todoWithPassive);
    }

    /// <summary>
    /// 回到 主城
    /// </summary>
    private void BackMainCity()
    {
        // Listeners of event 1099 handle the return and receive this window's type.
        HKEventSystem.getInstance().broadcastEvent(1099, HKUIDefine.WindowType.SkillWindow);
    }

    /// <summary>
    /// 界面关闭
    /// </summary>
    public override void OnClose()
    {
        // Effects are stopped and the ticker is cancelled before base.OnClose runs.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_spellUpgradeEffect, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_tianfuUpgradeEffect, false);
        CancelInvoke("UpdateSkillPointTime");
        base.OnClose();
    }

    /// <summary>
    /// 数据被重置LayerPerferb移除
    /// </summary>
    public void ClearData()
    {
        var layer = m_SpellLayer.GetComponent<HKSpellLayer>();
        // Destroys every spell item object and then empties the dictionary, so that no entries
        // point at destroyed objects.
        foreach (var spell in layer.m_spellItemDic.Values)
        {
            Destroy(spell.gameObject);
        }
        layer.m_spellItemDic.Clear();
    }

    /// <summary>
    /// 更新技能点时间和人物技能点
    /// </summary>
    private void UpdateSkillPointTime()
    {
        var skillPoint = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.skillPoint;
        var skillPoint_Max = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.skillPoint_Max;
        var moveTime = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_updateTimeSkillPoint;
        // At the cap the label shows Full in NGUI colour markup; otherwise it shows the remaining
        // time formatted by CommonTools.GetResultStr.
        if (skillPoint == skillPoint_Max)
        {
            m_updateTimeSkillPoint.text = "[2cff44](Full)[-]";
        }
        else
        {
            m_updateTimeSkillPoint.text = "[fffc59](" + CommonTools.GetResultStr(moveTime) + ")[-]";
        }
        // The shared counter in HKSpellNetData drops by one on every tick, even when full. For
        // example, 65 is shown and 64 is stored for the next tick.
        HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_updateTimeSkillPoint--;
    }

    #region HKGuideCommpant
    public void GuideProgress(HKGuideBaseData _baseData)
    {
        if (_baseData != null)
        {
            // Only step sequence 1 is acted on, by logging; null data is ignored.
            if (_baseData.sequence == 1)
            {
                HKDebug.LogOrange("引导第一步。。。。");
            }
        } 
    }

    public void GuideClear()
    {
        HKDebug.Log("引导完毕，处理后续事件");
    }

    public string GetInstanceName()
    {
        return this.GetType().FullName;
    }
    #endregion
}
