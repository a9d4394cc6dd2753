/*
 * Modal window that pages through guild boss chapters, three config rows per page, across the item
 * slots in itemList. OnOpen resets to page 1, works out the page count and requests chapter data.
 * It hides the three sub-panels and fills the slots with locked views. SetProgress is public so
 * the chapter state can be applied to the visible slots later. Paging with the up and down buttons
 * refills the slots and refreshes their progress at once. A slot click opens the details panel for
 * an open chapter or shows a locked message.
 */
using CatLib;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildBossWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIGuildBossWindow : HKUIWindowBase
{
    public UIButton btnClose;
    public GameObject closeObj;

    public HKUIGuildBossItem[] itemList;

    public UIButton btnUp;
    public UIButton btnDown;
    public UIButton btnReward;
    public UIButton btnAllotRecord;

    public HKUIGuildBossRewardTip rewardTip;
    public HKUIGuildBossDetailTip detailsTip;
    public HKUIGuildBossAllotRecordTip allotRecordTip;

    /// <summary>
    /// Page count from config, computed on open from eachPageNum.
    /// </summary>
    int maxPageNum;
    /// <summary>
    /// Current page, 1-based, kept between 1 and maxPageNum by the up and down handlers.
    /// </summary>
    int currPageNum = 1;
    /// <summary>
    /// Rows per page, passed both to the page-count and the page-list queries.
    /// </summary>
    int eachPageNum = 3;

    private void Awake()
    {
        UIEventListener.Get(closeObj).onClick += CloseWin;
        UIEventListener.Get(btnClose.gameObject).onClick += CloseWin;

        // All four buttons share OnBtnClick, which tells them apart through UIButton.current.
        EventDelegate.Add(btnUp.onClick, OnBtnClick);
        EventDelegate.Add(btnDown.onClick, OnBtnClick);
        EventDelegate.Add(btnReward.onClick, OnBtnClick);
        EventDelegate.Add(btnAllotRecord.onClick, OnBtnClick);


        // Each slot's click goes to OnItemClick, which reads the HKUIGuildBossItem on the clicked
        // object.
        for (int i = 0; i < itemList.Length; i++)
        {
            UIEventListener.Get(itemList[i].gameObject).onClick += OnItemClick;
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();

        currPageNum = 1;

        maxPageNum = DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>.GetInstance().GetMaxPageNum(eachPageNum);

        // The request is sent before the locked-view fill below, so progress is applied later
        // through SetProgress.
        HKRequestGuildBossManager.RequestGuildBossChapter();

        rewardTip.gameObject.SetActive(false);
        detailsTip.gameObject.SetActive(false);
        allotRecordTip.gameObject.SetActive(false);

        SetData();
    }

    public override void OnClose()
    {
        // Only the reward panel is closed here, which also clears its clicked item; the other two
        // panels are left as they are.
        rewardTip.Close();

        base.OnClose();
    }

    private void CloseWin(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildBossWindow);
    }

    private void OnBtnClick()
    {
        var item = UIButton.current;

        if (item == btnReward)
        {
            rewardTip.Open();
        }
        else if (item == btnAllotRecord)
        {
            allotRecordTip.Open();
        }
        else if (item == btnUp)
        {
            // Page changes pass false so the new slots show their real progress right away instead
            // of the locked view.
            if (currPageNum > 1)
            {
                currPageNum--;

                SetData(false);
            }
        }
        else if (item == btnDown)
        {
            if (currPageNum < maxPageNum)
            {
                currPageNum++;

                SetData(false);
            }
        }
    }

    public void OpenRewardTip()
    {
        rewardTip.Open();
    }

    /// <summary>
    /// Slots past the number of returned rows are hidden and not filled. If a page returns 2 rows
    /// for 3 slots, the third slot is hidden.
    /// </summary>
    private void SetData(bool _isOpen = true)
    {
        var dataList = DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>.GetInstance()
                                        .GetListForPageNum(currPageNum, eachPageNum);

        HKUIGuildBossItem tempItemUI;

        for (int i = 0; i < itemList.Length; i++)
        {
            tempItemUI = itemList[i];

            tempItemUI.gameObject.SetActive(dataList.Count > i);

            if (dataList.Count > i)
            {
                tempItemUI.SetData(dataList[i], _isOpen);
            }
        }

        // Each paging button is shown only when moving that way is possible, so on a single page
        // both are hidden.
        btnUp.gameObject.SetActive(currPageNum > 1);
        btnDown.gameObject.SetActive(currPageNum < maxPageNum);
    }

    private void OnItemClick(GameObject go)
    {
        var item = go.transform
                         .GetComponent<HKUIGuildBossItem>();

        if (item.IsOpen)
        {
            detailsTip.Open(item.GetCurrData().chapter_id);
        }
        else
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Chapter locked");
        }
    }

    /// <summary>
    /// Only slots active in the hierarchy are refreshed, so hidden slots holding old rows are
    /// skipped.
    /// </summary>
    public void SetProgress()
    {
        HKUIGuildBossItem tempItemUI;

        for (int i = 0; i < itemList.Length; i++)
        {
            tempItemUI = itemList[i];

            if (tempItemUI.gameObject.activeInHierarchy)
            {
                tempItemUI.SetProgress();
            }
        }
    }
}
