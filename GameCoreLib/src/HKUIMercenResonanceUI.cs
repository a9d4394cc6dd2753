/*
 * Shows one mercenary's resonance panel: current and next bonus percentages, experience toward the
 * next level, and three resonance stones to pick from for the upgrade. Show or UpLevelBack call
 * SetData, which fills the labels and progress bar from server data, then SetItems preselects a
 * stone and SetBtnRed updates the red dots. Both upgrade buttons pass through OnBtnClick to
 * ReqUpLevel, which runs its checks before sending the request; the reply comes back through
 * UpLevelBack. currData, currItem and currLevel are shared across these calls, and OnClose resets
 * them.
 */
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 佣兵共鸣界面
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MercenResonanceWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class HKUIMercenResonanceUI : HKUIWindowBase
{
    [Header("关闭界面")]
    public GameObject closeObj;//关闭界面
    public UIButton btnClose;//关闭按钮
    [Header("中间展示")]
    public HKUIMercenItem mercenItem;//ui公共展示类
    public UILabel labelProgress;//进度
    public UIProgressBar progress;
    public UILabel labelCurrLv;
    public UILabel labelNextLv;
    public UILabel labelCurrProperty;
    public UILabel labelNextProperty;
    [Header("底部按钮")]
    public UISprite spriteSelect;
    public HKUIItem item1;
    public HKUIItem item2;
    public HKUIItem item3;
    public UIButton btnUp;//升级按钮
    public UIButton btnAutoUp;//自动升级按钮

    private HKMercenBaseData currData = null;
    private HKUIItem currItem = null;
    private int currLevel = 0;

    #region 系统
    private void Awake()
    {
        // Both close targets share one handler. Both buttons share OnBtnClick, which tells them
        // apart through UIButton.current.
        UIEventListener.Get(closeObj).onClick += OnCloseWin;
        UIEventListener.Get(btnClose.gameObject).onClick += OnCloseWin;
        EventDelegate.Add(btnUp.onClick, OnBtnClick);
        EventDelegate.Add(btnAutoUp.onClick, OnBtnClick);

        // The item handlers are assigned with = instead of +=, so they replace any click handler
        // already on these objects.
        UIEventListener.Get(item1.gameObject).onClick = OnItemClick;
        UIEventListener.Get(item2.gameObject).onClick = OnItemClick;
        UIEventListener.Get(item3.gameObject).onClick = OnItemClick;
    }

    /// <summary>
    /// A null argument clears the selection: it hides the highlight, disables the old item's click
    /// and nulls currItem. A real item moves the highlight onto it and enables click only on that
    /// item.
    /// </summary>
    private void OnItemClick(GameObject _go)
    {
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
        var nowItem = _go.GetComponent<HKUIItem>();
        spriteSelect.alpha = 1;
        // Clicking the already selected item only makes the highlight visible again; it is not
        // re-parented.
        if (null != currItem && currItem == nowItem)
        {
            return;
        }

        currItem = nowItem;
        item1.ChangeOnclickEnabled(currItem == item1);
        item2.ChangeOnclickEnabled(currItem == item2);
        item3.ChangeOnclickEnabled(currItem == item3);

        // The highlight is re-parented and its local transform reset, so it sits centred on the
        // chosen item at that item's scale.
        spriteSelect.transform.parent = currItem.transform;
        spriteSelect.transform.localPosition = Vector3.zero;
        spriteSelect.transform.localScale = Vector3.one;
    }

    // 按钮点击事件
    private void OnBtnClick()
    {

        var go = UIButton.current;
        if (go == btnUp)
        {
            // btnUp sends type 0 and btnAutoUp sends type 1; the value goes to the request
            // unchanged.
            ReqUpLevel(0);
        }
        else if (go == btnAutoUp)
        {
            ReqUpLevel(1);
        }
    }
    #endregion

    #region 外部接口

    public void Show(HKUIMercensListItemModel _data)
    {
        // A duration of 0 sets the bar directly and never adds the level-up offset.
        SetData(_data.mercenBaseData, 0);
    }
    public void SetData(HKMercenBaseData _data,float _duration)
    {
        mercenItem.SetData(_data);
        // currData must be set before anything below reads it. The selection is cleared here and
        // SetItems picks one again later in this method.
        currData = _data;
        OnItemClick(null);
        // This row is keyed by the current resonance level. Its next_level_exp is the experience
        // needed for the next level, and its resonance_percent is the current bonus.
        table_mercen_resonance modData =
            DataBaseManager<HKMercenResonanceManager, table_mercen_resonance>
                .GetInstance().GetModelDescTableById(currData.resonanceServer);
        //判断当前最高级，如果满级则不显示文字
        bool isMax = currData.resonanceServer >= HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenResonanceMaxLevel[currData.model.grade];
        //进度数字
        labelProgress.text = !isMax ? $"{currData.resonanceExpServer}/{modData.next_level_exp}" : string.Empty;

        //当前属性加成
        labelCurrLv.text = "Lv." + currData.resonanceServer;
        labelCurrProperty.text = modData.resonance_percent + "%";
        //下一级属性加成
        if (isMax)
        {
            // At max level no row for level+1 is looked up, so the table doesn't need one past the
            // cap.
            labelNextLv.text = "[ff0000]Max level reached[-]";
            labelNextProperty.text = string.Empty;
        }
        else
        {
            // The next level's bonus comes from the row keyed by level+1.
            table_mercen_resonance nextModData = DataBaseManager<HKMercenResonanceManager, table_mercen_resonance>
                .GetInstance().GetModelDescTableById(currData.resonanceServer + 1);
            labelNextLv.text = "Lv." + (currData.resonanceServer + 1);
            labelNextProperty.text = nextModData.resonance_percent + "%";
        }
        
        //进度显示
        float value = !isMax ? (float)currData.resonanceExpServer / (float)modData.next_level_exp : 1f;
        // Only an animated call (UpLevelBack passes 1) whose level rose since the last display
        // gets the extra 1. For example, after levelling up with 30/100 exp the value passed is
        // 0.3 + 1 = 1.3.
        if (_duration > 0 && currData.resonanceServer > currLevel)
        {
            value += 1;
        }
        CommonTools.SetProgressBarTweenValue(progress, value, _duration);
        // currLevel is stored after the tween, so the next call compares against the level shown
        // now.
        currLevel = currData.resonanceServer;
        SetItems();
        SetBtnRed();
    }

    /// <summary>
    /// Binds the three slots to fixed stone ids, shows the needed count and disables their clicks.
    /// It then selects the first stone whose owned count reaches ResonanceStoneNeedNum. For
    /// example, with too few 3201 but enough 3202, item2 is selected. If none has enough, item1 is
    /// selected.
    /// </summary>
    public void SetItems()
    {
        item1.SetData(3201, CommonTools.HKUIItemType.ShowAutoTip
            , HKUIDefine.WindowType.MercenResonanceWindow).SetLabelContrastNeedNum(HKMercensDefine.ResonanceStoneNeedNum);
        // Each slot's click starts disabled; OnItemClick enables only the one it selects.
        item1.ChangeOnclickEnabled(false);

        item2.SetData(3202, CommonTools.HKUIItemType.ShowAutoTip
            , HKUIDefine.WindowType.MercenResonanceWindow).SetLabelContrastNeedNum(HKMercensDefine.ResonanceStoneNeedNum);
        item2.ChangeOnclickEnabled(false);

        item3.SetData(3203, CommonTools.HKUIItemType.ShowAutoTip
            , HKUIDefine.WindowType.MercenResonanceWindow).SetLabelContrastNeedNum(HKMercensDefine.ResonanceStoneNeedNum);
        item3.ChangeOnclickEnabled(false);

        int item1Num = CommonTools.GetHaveNum(3201);
        if (item1Num >= HKMercensDefine.ResonanceStoneNeedNum)
        {
            OnItemClick(item1.gameObject);
            return;
        }

        int item2Num = CommonTools.GetHaveNum(3202);
        if (item2Num >= HKMercensDefine.ResonanceStoneNeedNum)
        {
            OnItemClick(item2.gameObject);
            return;
        }

        int item3Num = CommonTools.GetHaveNum(3203);
        if (item3Num >= HKMercensDefine.ResonanceStoneNeedNum)
        {
            OnItemClick(item3.gameObject);
            return;
        }

        // When no stone has enough stock, item1 is still selected, so ReqUpLevel reaches its stock
        // check instead of the "Select" message.
        OnItemClick(item1.gameObject);

    }

    /// <summary>
    /// 设置红点
    /// </summary>
    private void SetBtnRed()
    {
        // The same red-dot flag is shown on both upgrade buttons.
        bool isRed = HKSingletonMonoBehaviour<HKMercenRedManager>.GetInstance().MercenResonanceSingleTip(currData);
        btnUp.GetComponent<HKUIButton>().IsShowTips = isRed;
        btnAutoUp.GetComponent<HKUIButton>().IsShowTips = isRed;
    }
    #endregion

    #region 内部
    /// <summary>
    /// The checks run in order and each failure returns before any request is sent. They are:
    /// module unlocked, below the grade's max level, below the mercenary's own level, a stone
    /// selected, and enough of that stone owned.
    /// </summary>
    private void ReqUpLevel(int _type)
    {
        #region 解锁检测
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenResonance, true))
        {
            return;

        }
        #endregion

        bool isMax = currData.resonanceServer >= HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenResonanceMaxLevel[currData.model.grade];
        if (isMax)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Max level reached", 0);
            return;
        }
        // A resonance level equal to the mercenary level already blocks the upgrade.
        if (currData.resonanceServer >= currData.level)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Resonance level cannot exceed merc level", 0);
            return;
        }
        if (null == currItem)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Select a Resogem", 0);
            return;
        }
        table_item_model itemModel = currItem.GetData();
        int haveNum = CommonTools.GetHaveNum(itemModel.id);
        // When stock is short, the item-tips event is broadcast with the item id, the needed count
        // and this window type, and no text message is shown.
        if (haveNum < HKMercensDefine.ResonanceStoneNeedNum)
        {
            object[] args = new object[] { itemModel.id, HKMercensDefine.ResonanceStoneNeedNum, HKUIDefine.WindowType.MercenResonanceWindow };
            HKEventSystem.getInstance().broadcastEvent((int)HKEventType.ADD_ITEM_TIPS_UI, args);
            return;
        }
        // The request uses the mercenary's table id (model.mercen_id), not the server id that
        // UpLevelBack compares against.
        HKRequestManager.getInstance().MercenResonanceUpLevel(currData.model.mercen_id, itemModel.id, _type);

    }

    /// <summary>
    /// 升级回调
    /// </summary>
    public void UpLevelBack(HKMercenBaseData _data)
    {
        // Replies for any other mercenary, matched by server id, are ignored.
        if (currData.id != _data.id) { return; }
        HKAudio.Play("Sound_UI_Mercen_AddExp", 1f);
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Upgraded", 0);
        // A duration of 1 animates the bar and lets SetData add the level-up offset.
        SetData(_data, 1);

        HKMercenNetData.ShowCommonUpLevelEffect("Upgraded");
    }
    #endregion

    #region 通用ui
    private void OnCloseWin(GameObject go)
    {
        HKMercenNetData.CloseChildWin(HKUIDefine.WindowType.MercenResonanceWindow);
    }
    #endregion

    /// <summary>
    /// currLevel goes back to 0 along with the data and the selection.
    /// </summary>
    public override void OnClose()
    {
        base.OnClose();
        currData = null;
        currLevel = 0;
        currItem = null;
    }
}
