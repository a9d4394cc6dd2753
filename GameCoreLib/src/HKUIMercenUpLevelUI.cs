/*
 * Drives the modal window for leveling up a mercenary with EXP gems. It shows the mercenary's
 * current stats next to its projected next-level stats, an EXP progress bar and three selectable
 * gem items. Show feeds SetData, which fills the labels, sets the bar, rebuilds the gem selection
 * and refreshes the button tips. Both buttons route into ReqUpLevel, which runs its checks before
 * sending the request. The server's answer returns through MercenUpGradeBack, which calls SetData
 * again with a one-second tween. The handlers share state through currData, currItem and
 * currLevel.
 */
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MercenUpLevelWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIMercenUpLevelUI : HKUIWindowBase
{
    /// <summary>
    /// A second close target; clicking it closes the window the same way btnClose does.
    /// </summary>
    public GameObject closeObj;
    public UIButton  btnClose;

    //上部分
    public HKUIMercenItem mercenItem;
    /// <summary>
    /// Each plain label shows a value from currData, and its "Next" partner shows the value
    /// projected for the next level.
    /// </summary>
    public UILabel        labelProgress;
    public UILabel        labelCurrLv;
    public UILabel        labelNextLv;
    public UIProgressBar  progress;
    public UILabel        labelHp;
    public UILabel        labelNextHp;
    public UILabel        labelAtk;
    public UILabel        labelNextAtk;
    public UILabel        labelDef;
    public UILabel        labelNextDef;
    public UILabel        labelHurtUp;
    public UILabel        labelNextHurtUp;
    public UILabel        labelHurtDown;
    public UILabel        labelNextHurtDown;
    //按钮
    public UIButton btnUp;
    public UIButton btnAutoUp;
    //选择框
    public UISprite spriteSelect;
    //道具
    public HKUIItem item1;
    public HKUIItem item2;
    public HKUIItem item3;



    //当前升级中的
    private HKMercenBaseData currData;
    /// <summary>
    /// Gem chosen to spend on the upgrade; null means none, and ReqUpLevel then refuses with a tip.
    /// </summary>
    private HKUIItem currItem;
    //当前等级
    private int currLevel;


    /// <summary>
    /// The close listeners are added with +=, but the item listeners are assigned with =, which
    /// replaces any onClick already set on those objects.
    /// </summary>
    private void Awake()
    {
        UIEventListener.Get(closeObj).onClick += OnCloseWin;
        UIEventListener.Get(btnClose.gameObject).onClick += OnCloseWin;

        EventDelegate.Add(btnUp.onClick, OnBtnClick);
        EventDelegate.Add(btnAutoUp.onClick, OnBtnClick);

        //设置item的点击响应
        UIEventListener.Get(item1.gameObject).onClick = OnItemClick;
        UIEventListener.Get(item2.gameObject).onClick = OnItemClick;
        UIEventListener.Get(item3.gameObject).onClick = OnItemClick;
    }

    /// <summary>
    /// Passing null clears the selection. A real object selects its HKUIItem, enables click
    /// handling only on that item and moves the frame onto it.
    /// </summary>
    private void OnItemClick(GameObject _go)
    {
        //取消
        if (null == _go)
        {
            spriteSelect.alpha = 0;
            if (null != currItem)
            {
                currItem.ChangeOnclickEnabled(false);
            }
            currItem = null;
            return;
        }

        HKUIItem item = _go.GetComponent<HKUIItem>();

        spriteSelect.alpha = 1;
        // Clicking the gem that is already selected only makes the frame visible again and changes
        // nothing else.
        if (null != currItem && currItem == item)
        {
            return;
        }

        currItem = item;

        item1.ChangeOnclickEnabled(currItem == item1);
        item2.ChangeOnclickEnabled(currItem == item2);
        item3.ChangeOnclickEnabled(currItem == item3);
        //选择框
        spriteSelect.transform.parent = currItem.transform;
        spriteSelect.transform.localPosition = Vector3.zero;
        spriteSelect.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// UIButton.current tells the two buttons apart because they share this handler.
    /// </summary>
    private void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == btnUp)
        {
            ReqUpLevel(0);
        }
        else if (btn == btnAutoUp)
        {
            ReqUpLevel(1);
        }
    }

    public void Show(HKUIMercensListItemModel _data)
    {
        SetData(_data.mercenBaseData);
    }

    /// <summary>
    /// A _duration of 0 sets the bar at once, and a positive value tweens it. The selection is
    /// cleared first so that SetItems can choose it again from the current gem counts.
    /// </summary>
    private void SetData(HKMercenBaseData _data, float _duration = 0)
    {
        currData = _data;
        mercenItem.SetData(_data);
        OnItemClick(null);

        int i_nextExp = DataBaseManager<HKMercenModelUpgradeManager, table_mercen_model_upgrade>.GetInstance().GetNextLevelExp(currData.level);
        // The upgrade table returning 0 exp for the next level marks the mercenary as max level.
        bool b_fullLevel = 0 == i_nextExp;
        // For example, exp 30 with nextExp 120 shows "30/120"; at max level the text is blank.
        labelProgress.text = !b_fullLevel ? string.Format("{0}/{1}", currData.exp, currData.nextExp) : string.Empty;
        labelCurrLv.text = "Lv." + currData.level;
        if (b_fullLevel)
        {
            labelNextLv.text = "[ff0000]Max level reached[-]";

            SetCurrProperty();

            labelNextHp.text = string.Empty;
            labelNextAtk.text = string.Empty;
            labelNextDef.text = string.Empty;
            labelNextHurtUp.text = string.Empty;
            labelNextHurtDown.text = string.Empty;
        }
        else
        {
            table_mercen_resonance t_resonance = DataBaseManager<HKMercenResonanceManager, table_mercen_resonance>.GetInstance().GetModelDescTableById(currData.level + 1);

            labelNextLv.text = "Lv." + (currData.level + 1);
            SetProperty(currData.level + 1);
        }

        //进度条控制
        float f_value = !b_fullLevel ? (float)currData.exp / currData.nextExp : 1f;
        if (_duration > 0 && currData.level > currLevel)
        {
            f_value += 1;
        }
        CommonTools.SetProgressBarTweenValue(progress, f_value, _duration);

        //记录
        currLevel = currData.level;

        SetItems();

        SetBtnRed();
    }

    /// <summary>
    /// 初始化升级道具
    /// </summary>
    public void SetItems()
    {
        // Binds gems 3001, 3002 and 3003 with the same required count and disables their clicks.
        // It then selects the first gem the player holds enough of, checked in that order. If none
        // has enough, item1 is still selected, so a gem is always chosen afterwards.
        item1.SetData(3001, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.MercenUpLevelWindow)
             .SetLabelContrastNeedNum(HKMercensDefine.MercenUpLevelStroneNeedNum);
        item1.ChangeOnclickEnabled(false);

        item2.SetData(3002, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.MercenUpLevelWindow)
             .SetLabelContrastNeedNum(HKMercensDefine.MercenUpLevelStroneNeedNum);
        item2.ChangeOnclickEnabled(false);

        item3.SetData(3003, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.MercenUpLevelWindow)
             .SetLabelContrastNeedNum(HKMercensDefine.MercenUpLevelStroneNeedNum);
        item3.ChangeOnclickEnabled(false);

        int i1 = CommonTools.GetHaveNum(3001);
        // If the player holds too few of 3001 but enough of 3002, item2 is selected and 3003 is
        // never checked.
        if (i1 >= HKMercensDefine.MercenUpLevelStroneNeedNum)
        {
            OnItemClick(item1.gameObject);
            return;
        }

        int i2 = CommonTools.GetHaveNum(3002);
        if (i2 >= HKMercensDefine.MercenUpLevelStroneNeedNum)
        {
            OnItemClick(item2.gameObject);
            return;
        }

        int i3 = CommonTools.GetHaveNum(3003);
        if (i3 >= HKMercensDefine.MercenUpLevelStroneNeedNum)
        {
            OnItemClick(item3.gameObject);
            return;
        }

        OnItemClick(item1.gameObject);
    }


    /// <summary>
    /// Both buttons show the same tip flag, which HKMercenRedManager computes for the current
    /// mercenary.
    /// </summary>
    private void SetBtnRed()
    {
        bool b_show = HKSingletonMonoBehaviour<HKMercenRedManager>.GetInstance().MercenUpLevelSingleTip(currData);
        btnUp.GetComponent<HKUIButton>().IsShowTips = b_show;
        btnAutoUp.GetComponent<HKUIButton>().IsShowTips = b_show;
    }

    /// <summary>
    /// 窗口关闭
    /// </summary>
    public override void OnClose()
    {
        // Nothing is released here beyond what the base class does.
        base.OnClose();
    }

    void OnCloseWin(GameObject go)
    {
        // Closing goes through HKMercenNetData.CloseChildWin instead of the window closing itself.
        HKMercenNetData.CloseChildWin(HKUIDefine.WindowType.MercenUpLevelWindow);
    }

    /// <summary>
    /// 显示当前属性
    /// </summary>
    public void SetCurrProperty()
    {
        labelHp.text = currData.hp.ToString();
        labelAtk.text = currData.attack.ToString();
        labelDef.text = currData.defence.ToString();
        labelHurtUp.text = currData.hurt_add.ToString();
        labelHurtDown.text = currData.hurt_red.ToString();
    }

    /// <summary>
    /// Refreshes the current column first. Each next-level stat is computed as base + per-level
    /// growth × (nextLevel − 1); for example, hp 100 with add_hp 20 gives 100 + 20 × 4 = 180 at
    /// next level 5. When a halo bonus of that stat type exists, the raw value is passed through
    /// its GetValue before flooring.
    /// </summary>
    private void SetProperty(int _nextLevel)
    {
        SetCurrProperty();

        table_mercen_model model = currData.model;

        // Equals the current level, because the growth counts levels above 1.
        int i_level = _nextLevel - 1;

        //光环加成
        Dictionary<HKMercensDefine.MercenHaloAddProType, HKMercenHaloAddProModel> dic_allHaloAddPro = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenAllHaloAddProModel();

        // Each of the five stats follows the same pattern: without a halo entry for its type the
        // raw sum is floored, and with one the halo-adjusted value is floored.
        if (!dic_allHaloAddPro.ContainsKey(HKMercensDefine.MercenHaloAddProType.AddHp))
        {
            labelNextHp.text = Mathf.FloorToInt((float)(model.hp + (model.add_hp * i_level))).ToString();
        }
        else
        {
            HKMercenHaloAddProModel model_addHp = dic_allHaloAddPro[HKMercensDefine.MercenHaloAddProType.AddHp];
            labelNextHp.text = Mathf.FloorToInt(model_addHp.GetValue(model.hp + (model.add_hp * i_level))).ToString();
        }

        if (!dic_allHaloAddPro.ContainsKey(HKMercensDefine.MercenHaloAddProType.AddAtk))
        {
            labelNextAtk.text = Mathf.FloorToInt((float)(model.attack + (model.add_attack * i_level))).ToString();
        }
        else
        {
            HKMercenHaloAddProModel model_addHp = dic_allHaloAddPro[HKMercensDefine.MercenHaloAddProType.AddAtk];
            labelNextAtk.text = Mathf.FloorToInt(model_addHp.GetValue(model.attack + (model.add_attack * i_level))).ToString();
        }

        if (!dic_allHaloAddPro.ContainsKey(HKMercensDefine.MercenHaloAddProType.AddDef))
        {
            labelNextDef.text = Mathf.FloorToInt((float)(model.defence + (model.add_defence * i_level))).ToString();
        }
        else
        {
            HKMercenHaloAddProModel model_addHp = dic_allHaloAddPro[HKMercensDefine.MercenHaloAddProType.AddDef];
            labelNextDef.text = Mathf.FloorToInt(model_addHp.GetValue(model.defence + (model.add_defence * i_level))).ToString();
        }

        if (!dic_allHaloAddPro.ContainsKey(HKMercensDefine.MercenHaloAddProType.AddHurtUp))
        {
            labelNextHurtUp.text = Mathf.FloorToInt((float)(model.hurt_add + (model.add_hurt_add * i_level))).ToString();
        }
        else
        {
            HKMercenHaloAddProModel model_addHp = dic_allHaloAddPro[HKMercensDefine.MercenHaloAddProType.AddHurtUp];
            labelNextHurtUp.text = Mathf.FloorToInt(model_addHp.GetValue((model.hurt_add + (model.add_hurt_add * i_level)))).ToString();
        }

        if (!dic_allHaloAddPro.ContainsKey(HKMercensDefine.MercenHaloAddProType.AddHurtDown))
        {
            labelNextHurtDown.text = Mathf.FloorToInt((float)(model.hurt_red + (model.add_hurt_red * i_level))).ToString();
        }
        else
        {
            HKMercenHaloAddProModel model_addHp = dic_allHaloAddPro[HKMercensDefine.MercenHaloAddProType.AddHurtDown];
            labelNextHurtDown.text = Mathf.FloorToInt(model_addHp.GetValue((model.hurt_red + (model.add_hurt_red * i_level)))).ToString();
        }
    }

    /// <summary>
    /// 清空数据
    /// </summary>
    public void ClearData()
    {
        // Blanks both stat columns and restores the progress bar foreground's alpha to 1.
        labelHp.text = string.Empty;
        labelAtk.text = string.Empty;
        labelDef.text = string.Empty;
        labelHurtUp.text = string.Empty;
        labelHurtDown.text = string.Empty;

        labelNextHp.text = string.Empty;
        labelNextAtk.text = string.Empty;
        labelNextDef.text = string.Empty;
        labelNextHurtUp.text = string.Empty;
        labelNextHurtDown.text = string.Empty;

        progress.foregroundWidget.alpha = 1;
    }

    /// <summary>
    /// The checks run in order: module open, mercenary level below the hero's level, not at max
    /// level, a gem selected, and enough of that gem held. Each failure stops with a tip or an
    /// event, and only when every check passes is MercenIntensity sent with the model's mercen_id,
    /// the gem id and _type.
    /// </summary>
    public void ReqUpLevel(int _type)
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenUpLevel, true))
        {
            return;
        }

        if (currData.level >= HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Merc level cannot exceed character level", 0);
            return;
        }

        int i_nextExp = DataBaseManager<HKMercenModelUpgradeManager, table_mercen_model_upgrade>.GetInstance().GetNextLevelExp(currData.level);
        bool b_fullLevel = 0 == i_nextExp;
        if (b_fullLevel)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Max level reached", 0);
            return;
        }

        if (null == currItem)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Select an EXP Gem", 0);
            return;
        }

        table_item_model model_item = currItem.GetData();
        if (CommonTools.GetHaveNum(model_item.id) < HKMercensDefine.MercenUpLevelStroneNeedNum)
        {
            // With too few gems, event 1153 is broadcast with the gem id, the required count and
            // this window type, and no request is sent.
            object[] objs = new object[3];
            objs[0] = model_item.id;
            objs[1] = HKMercensDefine.MercenUpLevelStroneNeedNum;
            objs[2] = HKUIDefine.WindowType.MercenUpLevelWindow;
            HKEventSystem.getInstance().broadcastEvent(1153, objs);
            return;
        }

        HKRequestManager.getInstance().MercenIntensity(currData.model.mercen_id, model_item.id, _type);
    }

    /// <summary>
    /// 雇佣兵升级返回
    /// </summary>
    public void MercenUpGradeBack(HKMercenBaseData _data)
    {
        // The reply can belong to a different mercenary, so it is ignored unless the ids match.
        if (currData.id != _data.id)
        {
            //不是自己的扔广播就走
            return;
        }

        HKAudio.Play("Sound_UI_Mercen_AddExp", 1f);
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Upgraded", 0);
        // A duration of 1 makes the bar tween and applies the level-up +1 when the level rose.
        SetData(_data, 1f);

        HKMercenNetData.ShowCommonUpLevelEffect("Upgraded");

    }

    /// <summary>
    /// Only the current stat column is redrawn; the next-level labels, bar and items keep their
    /// values.
    /// </summary>
    public void RefreshMercenCurrProperty(int _mercenId)
    {
        if (currData.id != _mercenId)
        {
            // 不是当前雇佣兵时 不做任何修改
            return;
        }

        SetCurrProperty();
    }
}
