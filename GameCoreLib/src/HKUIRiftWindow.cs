/*
 * Fills the normal rift tier's boss list and drives the shared rift panel. Opening the window only
 * sends a request. SetLeftData then builds or reuses one row per boss and, after a short delay,
 * selects a row. OnItemClick moves the highlight and fills riftCommonUI. A preselected boss id
 * comes from HKRiftDataManager.defaultShowId; it is reset to -1 once used and again on close. The
 * pending delayed selection is cancelled before a new one is scheduled and when the window closes.
 */
using GameCoreLib;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lists the bosses of the normal rift tier and shows the selected one in the shared rift panel.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RiftWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIRiftWindow : HKUIWindowBase
{
    public UIButton m_backButton;
    public HKUIRiftCommonUI riftCommonUI;
    public UIGrid grid;
    public GameObject itemPrefab;
    public UIScrollBar scrollBar;
    private List<HKUIRiftTypeItem> itemList = new List<HKUIRiftTypeItem>();
    private HKUIRiftTypeItem currItem;
    /// <summary>
    /// Handle of the pending delayed selection scheduled by SetLeftData; null when none is held.
    /// </summary>
    private vp_Timer.Handle vpTimer;

    /// <summary>
    /// Boss config id to open on, read from the shared HKRiftDataManager; -1 means none.
    /// </summary>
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
        SetTitle(HKModuleDefine.moduleType.Rift);
        riftCommonUI.rightObj.SetActive(false);

        // The list is built in SetLeftData once the server answers this request, not in OnOpen.
        HKRequestRiftManager.RequestMainWin(HKRiftDefine.RiftType.RiftWin);
    }

    public override void OnClose()
    {
        base.OnClose();
        // Cleared so a later list build does not reselect this opening's boss.
        HKRiftDataManager.GetInstance().defaultShowId = -1;
        // Stops the delayed row click from running after the window has closed.
        vpTimerClose();

        DataBaseManager<HKJingJiChangDataManager, table_xianxue_rank_reward>.GetInstance().ResetDuoBaoWinSingleItemRed(HKModuleDefine.moduleType.Rift);
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn==m_backButton)
        {
            HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.RiftWindow);
        }
    }

    public void SetLeftData()
    {
        // Rows are reused, so the old selection is forgotten here; otherwise clicking a reused row
        // equal to currItem would hit OnItemClick's early return and the panel would not refresh.
        currItem = null;
        var list = DataBaseManager<HKLiexiBossConfigDataManager, table_liexi_boss_config>.GetInstance().GetDataListByType(HKRiftDefine.RiftType.RiftWin);
        var modelList = new List<HKUIRiftTypeItemModel>();
        for (int i = 0; i < list.Count; i++)
        {
            modelList.Add(new HKUIRiftTypeItemModel(list[i]));
        }
        HKUIRiftTypeItem defaultShowItem = null;
        HKUIRiftTypeItem firstItem = null;
        HKUIRiftTypeItem firstKillItem = null;
        //add item
        for (int i = 0; i < modelList.Count; i++)
        {
            var md = modelList[i];
            HKUIRiftTypeItem item;
            // Rows are reused by index; only a new row is instantiated and subscribed to
            // OnItemClick, so no row gets the handler twice.
            if (i < itemList.Count)
            {
                item = itemList[i];
            }
            else
            {
                GameObject go = GameObject.Instantiate(itemPrefab);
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
            if (null == firstKillItem)
            {
                // Marks the first row, in list order, whose boss can be challenged or is already
                // killed.
                var state = HKRiftDefine.GetRiftBossState(md.data);
                if(state == HKRiftDefine.RiftBossState.challenge || state == HKRiftDefine.RiftBossState.killed)
                {
                    firstKillItem = item;
                }
            }

            // If several rows carry this id, the last one wins.
            if (this.defaultShowId == md.data.id)
                {
                    defaultShowItem = item;
                }
            item.gameObject.SetActive(true);
            item.InitWityItem(md);
        }
        HKRiftDataManager.GetInstance().defaultShowId = -1;
        //隐藏没用到的item
        if (modelList.Count < itemList.Count)
        {
            for (var i = modelList.Count; i < itemList.Count; i++)
            {
                itemList[i].gameObject.SetActive(false);
            }
        }
        grid.repositionNow = true;

        // Cancel any pending selection from an earlier SetLeftData so two delayed clicks cannot race.
        vpTimerClose();
        vpTimer = new vp_Timer.Handle();
        // After 0.3 s one row is chosen. Example with bosses 5 (neither challenge nor killed), 6
        // (killed) and 7: defaultShowId 7 picks boss 7, -1 picks boss 6, and with no challenge or
        // killed boss it picks boss 5.
        vp_Timer.In(0.3f, ()=> {
            if (null != defaultShowItem)
            {
                HKToolsUtil.GetInstance().GotoScrollIViewtemPosition(defaultShowItem.gameObject);
                OnItemClick(defaultShowItem);
            }
            else if(null!=firstKillItem)
            {
                HKToolsUtil.GetInstance().GotoScrollIViewtemPosition(firstKillItem.gameObject);
                OnItemClick(firstKillItem);
            }
            else
            {
                HKToolsUtil.GetInstance().GotoScrollIViewtemPosition(firstItem.gameObject);
                OnItemClick(firstItem);
            }
        },vpTimer);
    }

    void OnItemClick(BaseListItem _baseItem)
    {
        HKUIRiftTypeItem tempItem = _baseItem as HKUIRiftTypeItem;
        HKAudio.Play(HKUIButton.ButtonSoundDic[HKUIButton.SoundType.选中item], 1);

        // Clicking the row already selected only plays the sound.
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

        // The panel is given the boss row first; SetCenterData and SetRightData then draw from it.
        riftCommonUI.SetData(currItem.GetData().data, HKRiftDefine.RiftType.RiftWin);
        riftCommonUI.SetCenterData();
        riftCommonUI.SetRightData();
    }

    private void vpTimerClose()
    {
        if(vpTimer != null)
        {
            vpTimer.Cancel();
            vpTimer = null;
        }
    }
}
