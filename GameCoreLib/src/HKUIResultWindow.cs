/*
 * Shows a modal result screen that fades in a queue of display objects one after another, then
 * enables the background mask for closing and can run a one-second-step auto-close countdown.
 * ShowResult hides everything, clears the queue and hands this window and the model to the view
 * for the result type. The queue is filled through ShowRewardItems, AddShowForRewardItems and
 * AddShowObj, and ShowStart then appends the closing labels and schedules staggered alpha tweens.
 * Reward item views are pooled in rewardItemList and reused across calls. Closing goes through
 * OnMaskClick, which clears the stage, broadcasts event 1123 with winType and asks the UI manager
 * to close the window.
 */
using System;
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;


[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ResultWindow,
                LayerType = WindowLayerType.ModalWindow)]
public class HKUIResultWindow : HKUIWindowBase
{
    public GameObject parentObj;
    public HKUIResultVictory resultVictory;
    public GameObject rewardItemPrefab;
    public GameObject rewardHideParent;
    public UILabel labelAtuoCloseTime;
    public UILabel labelClickCloseTitle;
    public GameObject particleItemPrefab;
    /// <summary>
    /// Used both as the fade length and as the gap between queued entries: with 0.1 and four
    /// entries, the delays are 0, 0.1, 0.2 and 0.3, and totalDelay ends at 0.4.
    /// </summary>
    public float alphaDuration = 0.1f;
    public float totalDelay = 0;
    public HKUIResultShiLian resultShilian;
    public GameObject spriteBG;

    /// <summary>
    /// Pool of reward item views; entries are never removed, and surplus items are only reparented
    /// under rewardHideParent.
    /// </summary>
    private List<HKUIResultRewardItem> rewardItemList = new List<HKUIResultRewardItem>();
    private System.Action closeAction;
    //最终展示GameObject
    [HideInInspector]
    public List<HKResultShowModel> showList = new List<HKResultShowModel>();
    private bool autoClose = false;
    private float autoCloseTime = 3f;
    /// <summary>
    /// AutoCloseWin acts only when the time it is given equals this field; opening and mask clicks
    /// overwrite it.
    /// </summary>
    DateTime currAtuoClose = DateTime.Now;
    /// <summary>
    /// Replaced on each countdown tick and set to null by CloseAutoTimer.
    /// </summary>
    vp_Timer.Handle autoCloseHandle = new vp_Timer.Handle();
    /// <summary>
    /// Payload of event 1123; set to ShiLianZhiDiWindow for ShiLian results, and the shown code
    /// never sets it back.
    /// </summary>
    private HKUIDefine.WindowType winType = HKUIDefine.WindowType.ResultWindow;

    public void Start()
    {
        UIEventListener.Get(spriteBG).onClick += OnMaskClick;
        labelClickCloseTitle.text = "Tap anywhere to close";
    }

    /// <summary>
    /// The parameter defaults to null so that AutoCloseWin can call this directly.
    /// </summary>
    public void OnMaskClick(GameObject go = null)
    {
        currAtuoClose = DateTime.Now;
        //自动关闭会强制关闭，因为点击顺序不同，有可能关闭结算后再次打开，所以需要判断是否展示
        if (!spriteBG.activeInHierarchy)
        {
            return;
        }
        // The stage is cleared and the event is broadcast before the close request.
        HKGuanQiaPlay.Instance.ClearGuanQia();
        HKEventSystem.getInstance().broadcastEvent(1123, winType);

        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ResultWindow);
    }

    public override void OnOpen()
    {
        currAtuoClose = DateTime.Now;
        base.OnOpen();
        //先隐藏全部
        parentObj.gameObject.SetActive(false);
        spriteBG.SetActive(false);
        for (int i = 0; i < rewardItemList.Count; i++)
        {
            rewardItemList[i].gameObject.SetActive(false);
        }
    }

    public override void OnClose()
    {
        base.OnClose();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemFromWindow);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemInfomationWindow);

        CloseAutoTimer();
    }

    public void ShowResult(HKUIResultDefine.ResultType _resultType, HKResultModelBase _model)
    {
        // The reset is repeated here because ShowResult can run again without the window being
        // reopened.
        parentObj.gameObject.SetActive(false);
        spriteBG.SetActive(false);
        //重置
        showList.Clear();

        // Only ShiLian has a case; other types still show parentObj and run ShowStart with just
        // the common labels queued.
        switch (_resultType)
        {
            case HKUIResultDefine.ResultType.ShiLian:
                {
                    winType = HKUIDefine.WindowType.ShiLianZhiDiWindow;

                    resultShilian.init(this);
                    resultShilian.SetData(_model);
                }
                break;
        }
        parentObj.gameObject.SetActive(true);
        ShowStart();
    }

    #region Function For Show
    /// <summary>
    /// The nth dictionary entry uses pool slot n-1, and a new item is instantiated only when the
    /// pool runs out: with a pool of 3, five entries add items 4 and 5, while two entries reuse
    /// slots 0 and 1 and move slot 2 under rewardHideParent.
    /// </summary>
    public void ShowRewardItems(UIGrid _grid, Dictionary<int, int> _dic)
    {
        int index = 0;
        foreach (var item in _dic)
        {
            index++;
            HKUIResultRewardItem rewardItem;
            if (index > rewardItemList.Count)
            {
                GameObject objNew = GameObject.Instantiate(rewardItemPrefab) as GameObject;
                rewardItem = objNew.GetComponent<HKUIResultRewardItem>();
                rewardItemList.Add(rewardItem);
            }
            else
            {
                rewardItem = rewardItemList[index - 1];
            }
            rewardItem.transform.parent = _grid.transform;
            rewardItem.transform.localScale = Vector3.one;
            rewardItem.transform.localPosition = Vector3.zero;
            rewardItem.gameObject.SetActive(true);
            // Each item starts invisible so that its queued fade can reveal it.
            rewardItem.GetComponent<UIWidget>().alpha = 0;
            // Names are the 1-based entry index, e.g. "1", "2".
            rewardItem.name = "" + index;
            rewardItem.SetData(item.Key, item.Value);
        }

        //多余的放进隐藏列表
        for (int i = _dic.Count, count = rewardItemList.Count; i < count; i++)
        {
            rewardItemList[i].gameObject.transform.parent = rewardHideParent.transform;
        }

        _grid.repositionNow = true;
    }

    /// <summary>
    /// Matches only direct children of _parentTF that belong to the pool.
    /// </summary>
    public List<HKUIResultRewardItem> GetRewardItems(Transform _parentTF)
    {
        List<HKUIResultRewardItem> itemList = new List<HKUIResultRewardItem>();
        for (int i = 0; i < rewardItemList.Count; i++)
        {
            var item = rewardItemList[i];
            if (item.transform.parent == _parentTF)
            {
                itemList.Add(item);
            }
        }
        return itemList;
    }

    /// <summary>
    /// A UIWidget is added if missing so that the alpha can be zeroed now and tweened later.
    /// </summary>
    public void AddShowObj(HKResultShowModel _showModel)
    {
        showList.Add(_showModel);

        if (null == _showModel.obj.GetComponent<UIWidget>())
        {
            _showModel.obj.AddComponent<UIWidget>();
        }
        _showModel.obj.GetComponent<UIWidget>().alpha = 0;
    }

    public void AddShowForRewardItems(Transform _parentTF)
    {
        List<HKUIResultRewardItem> itemList = GetRewardItems(_parentTF);
        for (int i = 0; i < itemList.Count; i++)
        {
            // Reward items are queued with the effect flag set, so each gets the sound and
            // particle effect.
            AddShowObj(new HKResultShowModel(itemList[i].gameObject, true));
        }
    }

    /// <summary>
    /// The labels are appended last, so they fade in after the result content; the auto-close label
    /// is queued only when autoClose is set.
    /// </summary>
    public void AddShowEndForCommon()
    {
        //autoOrClick
        if (autoClose)
        {
            AddShowObj(new HKResultShowModel(labelAtuoCloseTime.gameObject, false));
        }

        AddShowObj(new HKResultShowModel(labelClickCloseTitle.gameObject, false));
    }

    public void ShowStart()
    {
        totalDelay = 0;
        AddShowEndForCommon();

        //展示基础功能是延时0.1s,展示一个下标延时加0.1S
        for (int i = 0; i < showList.Count; i++)
        {
            HKResultShowModel model = showList[i];
            // This check is repeated because showList is public and entries may bypass AddShowObj.
            if (null == model.obj.GetComponent<UIWidget>())
            {
                model.obj.AddComponent<UIWidget>();
            }
            TweenAlpha ta = TweenAlpha.Begin(model.obj.gameObject, alphaDuration, 1f);
            // TweenAlpha.Begin starts the tween, and its delay is then overwritten to stagger the
            // entries.
            ta.delay = totalDelay;
            if (model.showEffect)
            {
                // The effect is scheduled with the same delay as the entry's fade.
                ShowEffect(model, ta.delay);
            }
            totalDelay += alphaDuration;
        }

        // totalDelay is the moment the last fade ends, so the mask and the countdown appear only
        // after all entries have faded in.
        AutoCloseStart(totalDelay);
    }

    public void ShowEffect(HKResultShowModel _showModel, float _time)
    {
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(_time, () =>
        {
            HKAudio.Play("Sound_UI_Role_PropertyUpgrade");
            GameObject saoguangObj = GameObject.Instantiate(particleItemPrefab) as GameObject;
            saoguangObj.transform.parent = _showModel.effectParent;
            saoguangObj.transform.localScale = Vector3.one;
            saoguangObj.transform.localPosition = Vector3.one;
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(saoguangObj.GetComponent<ParticleSystem>(), true);
        });
    }
    #endregion

    #region AutoClose

    /// <summary>
    /// Must be called before ShowStart, because AddShowEndForCommon and AutoCloseStart read
    /// autoClose.
    /// </summary>
    public void SetAutoClose(bool _b, float _time)
    {
        autoClose = _b;
        autoCloseTime = _time;
    }

    private void AutoCloseStart(float _time)
    {
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(_time, () =>
        {
            spriteBG.SetActive(true);
            for (int i = 0; i < rewardItemList.Count; i++)
            {
                HKUIResultRewardItem rewardItem = rewardItemList[i];
                // Only colliders of reward items that are currently visible are enabled.
                if (null != rewardItem && rewardItem.gameObject.activeInHierarchy)
                {
                    rewardItem.ChangeUIItemCollider(true);
                }
            }
            labelAtuoCloseTime.gameObject.SetActive(autoClose);
            if (autoClose)
            {
                AutoCloseHandle(autoCloseTime);
            }
        });
    }

    /// <summary>
    /// Each tick shows whole seconds and reschedules itself one second lower. With 3 the label
    /// reads 3, 2, 1, and the close happens on the third tick. With 2.5 it reads 2, 1, 0, and the
    /// close also happens after three ticks.
    /// </summary>
    private void AutoCloseHandle(float _autoCloseTime)
    {
        labelAtuoCloseTime.text = string.Format("{0}{1}", (int)_autoCloseTime, "sec later auto close");
        // The previous handle is cancelled first, so only one countdown chain stays alive.
        CloseAutoTimer();
        autoCloseHandle = new vp_Timer.Handle();
        vp_Timer.In(1.0f, () =>
        {
            if (_autoCloseTime - 1f <= 0)
            {
                DateTime currTime = DateTime.Now;
                // The field and the argument get the same stamp, so the check in AutoCloseWin
                // passes on this path.
                currAtuoClose = currTime;
                AutoCloseWin(currTime);
            }
            else
            {
                AutoCloseHandle(_autoCloseTime - 1);
            }
        }, autoCloseHandle);
    }
    private void AutoCloseWin(DateTime _dt)
    {
        if (_dt != currAtuoClose)
        {
            return;
        }
        OnMaskClick();
    }

    private void CloseAutoTimer()
    {
        // The null check is needed because the handle is cleared after cancelling, so repeated
        // calls do nothing.
        if (autoCloseHandle != null)
        {
            autoCloseHandle.Cancel();
            autoCloseHandle = null;
        }
    }
    #endregion
}
