/*
 * Lists the noble-type rift bosses as selectable rows and shows the selected boss's details in a
 * shared HKUIRiftCommonUI panel. OnOpen requests this rift type's main window data. SetData
 * rebuilds rows from the boss config table using a growing pool, schedules a delayed
 * scroll-and-select, and starts a once-per-second tick that refreshes each visible row's pass
 * time. OnItemClick keeps one row marked as selected in currItem. The defaultShowId on
 * HKRiftDataManager names a boss to preselect and is reset to -1 after building the rows and on
 * close.
 */
using GameCoreLib;
using System.Collections.Generic;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RiftNobleWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIRiftNobleWindow : HKUIWindowBase
{
    public UIButton m_backButton;
    public HKUIRiftCommonUI riftCommonUI;
    public UIGrid grid;
    public GameObject itemPrefab;
    public UIScrollBar scrollBar;
    /// <summary>
    /// Row pool; grows when the data has more entries than before and otherwise reuses rows in
    /// index order.
    /// </summary>
    private List<HKUIRiftTypeItem> itemList = new List<HKUIRiftTypeItem>();
    private HKUIRiftTypeItem currItem;
    /// <summary>
    /// Pending delayed selection, cancelled before a new one is scheduled and on close.
    /// </summary>
    private vp_Timer.Handle vpTimer;

    private int defaultShowId
    {
        get
        {
            return HKRiftDataManager.GetInstance().defaultShowId;
        }
    }

    void Awake()
    {
        EventDelegate.Add(m_backButton.onClick, OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        SetTitle(HKModuleDefine.moduleType.RiftNoble);
        riftCommonUI.rightObj.SetActive(false);

        HKRequestRiftManager.RequestMainWin(HKRiftDefine.RiftType.RiftNobleWin);
    }

    public override void OnClose()
    {
        base.OnClose();
        // Resetting the shared id stops a preselection from carrying over to the next time a rift
        // window opens.
        HKRiftDataManager.GetInstance().defaultShowId = -1;
        vpTimerClose();

        DataBaseManager<HKJingJiChangDataManager, table_xianxue_rank_reward>.GetInstance().ResetDuoBaoWinSingleItemRed(HKModuleDefine.moduleType.RiftNoble);
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == m_backButton)
        {
            HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.RiftNobleWindow);
        }
    }

    public void SetData()
    {
        // Without this reset, a reused row equal to the old selection would be ignored by
        // OnItemClick's same-item early return.
        currItem = null;
        var list = DataBaseManager<HKLiexiBossConfigDataManager, table_liexi_boss_config>.GetInstance().GetDataListByType(HKRiftDefine.RiftType.RiftNobleWin);
        var modelList = new List<HKUIRiftTypeItemModel>();
        for (int i = 0; i < list.Count; i++)
        {
            var data = list[i];
            var model = new HKUIRiftTypeItemModel(data);
            modelList.Add(model);
        }
        HKUIRiftTypeItem defaultShowItem = null;
        HKUIRiftTypeItem firstItem = null;
        HKUIRiftTypeItem firstKillItem = null;
        //add item
        for (int i = 0; i < modelList.Count; i++)
        {
            var md = modelList[i];
            HKUIRiftTypeItem item;
            // Row i reuses pool slot i; only indexes past the pool's end create a new object,
            // which subscribes OnItemClick once at creation.
            if (i < itemList.Count)
            {
                item = itemList[i];
            }
            else
            {
                GameObject go = GameObject.Instantiate(itemPrefab) as GameObject;
                go.transform.parent = grid.transform;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;
                item = go.GetComponent<HKUIRiftTypeItem>();
                item.onItemClick += OnItemClick;
                itemList.Add(item);
            }
            if (null == firstItem)
            {
                firstItem = item;
            }
            // Only the first row whose boss is in challenge or killed state is remembered as the
            // fallback selection.
            if (null == firstKillItem)
            {
                var state = HKRiftDefine.GetRiftBossState(md.data);
                if (state == HKRiftDefine.RiftBossState.challenge || state == HKRiftDefine.RiftBossState.killed)
                {
                    firstKillItem = item;
                }
            }
            // A match here outranks the fallback in the delayed selection below.
            if (this.defaultShowId == md.data.id)
            {
                defaultShowItem = item;
            }
            item.gameObject.SetActive(true);
            item.InitWityItem(md);
        }
        // Consumed after the loop so the value applies to this build only.
        HKRiftDataManager.GetInstance().defaultShowId = -1;
        //隐藏没用到的item
        if (modelList.Count < itemList.Count)
        {
            // Unused pooled rows are hidden, which also removes them from UpdatePassTime's
            // refresh.
            for (var i = modelList.Count; i < itemList.Count; i++)
            {
                itemList[i].gameObject.SetActive(false);
            }
        }
        grid.repositionNow = true;

        vpTimerClose();
        vpTimer = new vp_Timer.Handle();
        // Fires after 0.3 s: the preselected boss wins, else the first challenge or killed boss,
        // else the first row. With three rows, no matching id and none in those states, row 0 is
        // selected.
        vp_Timer.In(0.3f, () => {
            if (null != defaultShowItem)
            {
                HKToolsUtil.GetInstance().GotoScrollIViewtemPosition(defaultShowItem.gameObject);
                OnItemClick(defaultShowItem);
            }
            else if (null != firstKillItem)
            {
                HKToolsUtil.GetInstance().GotoScrollIViewtemPosition(firstKillItem.gameObject);
                OnItemClick(firstKillItem);
            }
            else
            {
                HKToolsUtil.GetInstance().GotoScrollIViewtemPosition(firstItem.gameObject);
                OnItemClick(firstItem);
            }
        }, vpTimer);

        // The old repeating call is cancelled first so repeated SetData calls do not stack ticks;
        // the new one runs at once and then every second.
        ClosePassTime();
        InvokeRepeating("UpdatePassTime", 0, 1f);
    }

    void OnItemClick(BaseListItem _baseItem)
    {
        HKUIRiftTypeItem tempItem = _baseItem as HKUIRiftTypeItem;
        // The sound plays before the same-item check, so clicking the current row still gives
        // feedback.
        HKAudio.Play(HKUIButton.ButtonSoundDic[HKUIButton.SoundType.选中item], 1);

        if (currItem == tempItem)
        {
            return;
        }
        if (currItem != null)
        {
            currItem.ChangeSelect(false);
        }
        currItem = tempItem;
        currItem.ChangeSelect(true);

        // Passes the selected boss row and this window's rift type to the shared panel before
        // refreshing its centre and right parts.
        riftCommonUI.SetData(currItem.GetData().data, HKRiftDefine.RiftType.RiftNobleWin);
        riftCommonUI.SetCenterData();
        riftCommonUI.SetRightData();
    }

    private void ClosePassTime()
    {
        // Cancels by method name, so the string must match the method started with
        // InvokeRepeating.
        this.CancelInvoke("UpdatePassTime");
    }

    /// <summary>
    /// Refreshes only rows active in the hierarchy, skipping pooled rows hidden for unused entries.
    /// </summary>
    private void UpdatePassTime()
    {
        HKUIRiftTypeItem tempItem;
        for (int i = 0, max = itemList.Count; i < max; i++)
        {
            tempItem = itemList[i];
            if (tempItem.gameObject.activeInHierarchy == true)
            {
                tempItem.UpdatePassTime();
            }
        }
    }

    private void vpTimerClose()
    {
        if (vpTimer != null)
        {
            vpTimer.Cancel();
            vpTimer = null;
        }
    }

}
