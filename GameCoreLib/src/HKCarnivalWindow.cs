/*
 * Window for the seven-day event: on open it sets up seven day tabs once, picks the day to show
 * and opens the surrounding main-city windows. Selecting a tab stores its day in currDay, moves
 * the selected look and calls RefreshData. The static isInit flag keeps init from running again
 * until OnClose clears it, and OnClose also lifts the JoyPanel ban set on open.
 */
using UnityEngine;
using System.Collections.Generic;
using GameCoreLib;

/// <summary>
/// 7日狂欢界面窗口
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.CarnivalWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class HKCarnivalWindow : HKUIWindowBase
{
    public GameObject tabPrefab;
    public List<HKCarnivalTab> cacheMainTabList;
    public GameObject subItemPrefab;
    public GameObject rewardItemPrefab;
    public UIGrid tabGrid;
    public UISlider tabSlider;
    public GameObject canvas1;
    public HKActivity3DModelCanvas modelCanvas;
    public HKCarnivalItem item1;
    public HKCarnivalItem item2;
    public UILabel timeLabel;
    HKSimpleTicks validityTicks;

    public UISprite closeMask;
    public HKCarnivalTab subTab1;
    /// <summary>
    /// Static, so the flag is shared by every instance of this window.
    /// </summary>
    public static bool isInit = false;
    int currDay = 0;
    /// <summary>
    /// Latest unlocked day: tabs for later days are greyed out, and a value above 5 scrolls the tab
    /// strip to its end.
    /// </summary>
    int Today = 2;
    List<HKCarnivalItem> cacheItemList = new List<HKCarnivalItem>();
    HKCarnivalTab lastTab;


    void Awake()
    {
        UIEventListener.Get(closeMask.gameObject).onClick += OnWinClick;
        item1.onFindPath = OnFindPath;
        item1.onGetReward = OnGetReward;
        item2.onFindPath = OnFindPath;
        item2.onGetReward = OnGetReward;
    }

    /// <summary>
    /// Clicks on the close mask are ignored while the model canvas has safeLock set.
    /// </summary>
    public void OnWinClick(GameObject go)
    {
        if (modelCanvas != null && modelCanvas.safeLock == true)
        {
            return;
        }
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.CarnivalWindow, true);
    }

    void init()
    {
        isInit = true;
        timeLabel.text = "";

        // One tab a day of the seven days, made from tabPrefab once and kept in cacheMainTabList;
        // the days after Today are greyed out.
        for (int i = 0; i < 7; i++)
        {
            // Tabs are created only while the cache holds fewer than seven, so reopening reuses
            // them and just resets their state.
            if (i >= cacheMainTabList.Count)
            {
                cacheMainTabList.Add(NGUITools.AddChild(tabGrid.gameObject, tabPrefab).GetComponent<HKCarnivalTab>());
            }
            HKCarnivalTab tab = cacheMainTabList[i];
            tab.Data = i + 1;
            tab.onTabClick = OnTabClick;
            tab.SetBlackAndWhite(i + 1 > Today);
            tab.SetSelectState(false);
        }

        lastTab = null;

        tabGrid.repositionNow = true;

        // Example: with Today at 6 or 7 the slider moves to the end after 0.2 seconds; with Today
        // at 2 it stays where it is.
        if (Today > 5)
        {            
            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.2f, () => { tabSlider.value = 1f; });
        }
    }

    /// <summary>
    /// The previous tab is deselected before the new one is selected, so only one tab looks
    /// selected.
    /// </summary>
    void OnTabClick(HKCarnivalTab tab)
    {
        currDay = tab.Data;
        if (lastTab != null)
            lastTab.SetSelectState(false);
        lastTab = tab;
        lastTab.SetSelectState(true);

        RefreshData();
    }


    public override void OnOpen()
    {
        base.OnOpen();

        // currDay is not reset between opens, so a reopened window shows the last chosen day; only
        // the first open falls back to Today.
        if (!isInit)
            init();

        //看纪录的日子。。 第一次进去则是完成到的时间 2天
        if (currDay == 0)
            currDay = Today;



        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddBanWindow(HKUIDefine.WindowType.JoyPanel);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainCity, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskProgressWindow, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MenuWindow, false);

        // lastTab is reset to null in init, and OnTabClick reads tab.Data, so the tab of the day
        // shown is assigned to lastTab before this call.
        lastTab = cacheMainTabList[currDay - 1];
        // OnTabClick deselects lastTab first and then selects it again, leaving only this tab
        // selected.
        OnTabClick(lastTab);
    }

    public void RefreshData()
    {
        CheckMainTabTip();
        CheckSubTabTip();
    }

    private void CheckMainTabTip()
    {

    }

    private void CheckSubTabTip()
    {
        
    }
    void OnGetReward(HKCarnivalItem _item)
    {
    }

    void OnFindPath(HKCarnivalItem _item)
    {
        if(_item != null)
        {
        }
    }

    public override void OnClose()
    {
        base.OnClose();

        modelCanvas.OnClose();
        // Clearing isInit makes the next OnOpen reset the tab states and colors.
        isInit = false;

        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);

        // 显示推荐界面
        HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().ShowRecommendWin(HKUIDefine.WindowType.CarnivalWindow);

    }
}
