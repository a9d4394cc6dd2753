/*
 * The peerage tab of the role info view. It builds a grid of level icons from HKPeeragDataManager
 * and shows details for the selected level: icon, power, two properties, two daily rewards, the
 * claim button and progress toward the next level. It also fills the access-way list and today's
 * point values. RefershData rebuilds the icons, and the grid's reposition callback then selects
 * the current level, which fills the detail panel. The three global listeners added in
 * RegisterEvent are removed in Dispose.
 */
using GameCoreLib;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;

public class HKUIPeeragView : HKRoleInfoViewBase
{
    [Tooltip ("沮丧之谷商城")]
    public UIButton peeragShopBtn;

    #region level
    [Tooltip ("当前神威级")]
    public UISprite currPeeragSprite;

    [Tooltip ("称号持续时间")]
    public UILabel timeLabel;

    [Tooltip ("战力值")]
    public UILabel powerLabel;


    //属性
    [Tooltip ("属性01")]
    public UILabel proTitle01;

    public UILabel proValue01;
    [Tooltip ("属性02")]
    public UILabel proTitle02;

    public UILabel proValue02;

    //奖励
    [Tooltip ("奖励01")]
    public HKUIItem rewardItem01;

    [Tooltip ("奖励02")]
    public HKUIItem rewardItem02;
    [Tooltip ("领取按钮")]
    public UIButton receiveBtn;
    [Tooltip ("已领取标志")]
    public GameObject receivedFlag;
    [Tooltip ("值进度条")]
    public UIProgressBar expValueProgressBar;

    #endregion level

    #region level list
    [Tooltip ("神威级列表")]
    public UIGrid peeragGrid;

    [Tooltip ("神威级滚动条")]
    public UIScrollBar peeragScrollBar;
    #endregion

    #region join ways
    [Tooltip ("提升途径次数滚动条")]
    public UIScrollBar wayTimesScrollBar;

    [Tooltip ("今日沮丧值value")]
    public UILabel todayPeeragJifen;

    [Tooltip ("今日荣誉值value")]
    public UILabel todayHonorValue;
    #endregion

    #region peerag icon item


    /// <summary>
    /// 克隆一个神威级图标
    /// </summary>
    public GameObject peeragIconClone;
    [Tooltip ("未激活层主没有的标志")]
    public GameObject noActiveGo;

    /// <summary>
    /// The last item passed to SetOnePeeragItemData. While it is null, SetGotBtnData and the claim
    /// button do nothing.
    /// </summary>
    private HKUIPeeragIconItem currSelectedItem;

    [Tooltip ("经验条标题")]
    public UILabel progressBarTitle;




    #endregion

    #region 模块提升途径

    public UILabel moduleWayTitle;

    public UILabel moduleWayValue;

    public GameObject noAchieveIcon;
    #endregion
    #region LIST
    /// <summary>
    /// The icons shown by the latest SetPeeragIconList, in data order. SetDefaultSelect and the
    /// selection highlight search only this list.
    /// </summary>
    private List<HKUIPeeragIconItem> peeragIconInList = new List<HKUIPeeragIconItem> ();

    /// <summary>
    /// Icon components found under the grid, reused by index before any new clone is made.
    /// </summary>
    private List<HKUIPeeragIconItem> cachePeeragIconInList = new List<HKUIPeeragIconItem> ();

    [Tooltip ("访问方式表格")]
    public UIGrid accessWayGrid;

    [Tooltip ("访问方式克隆体")]
    public GameObject accessWayClone;

    /// <summary>
    /// Access-way rows reused by index across refreshes. Extra rows are hidden, never destroyed.
    /// </summary>
    private List<HKUIPeeragAccessWayItem> accessItems = new List<HKUIPeeragAccessWayItem> ();
    #endregion

    [Tooltip ("滑动条")]
    public UISlider slider;

    #region EVENT_REG

    /// <summary>
    /// Wired once. onReposition is what triggers default selection after each grid layout.
    /// </summary>
    private void Start ()
    {
        EventDelegate.Add (receiveBtn.onClick, EventClick_ReceiveBtn);
        EventDelegate.Add (peeragShopBtn.onClick, EventClick_PeeragShopBtn);
        peeragGrid.onReposition = EventCallback_OnReposition;
    }

    public override void RegisterEvent ()
    {
        base.RegisterEvent ();

        // Each listener skips its update while the view is inactive in the hierarchy, so events
        // received then have no effect.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance ().AddGlobleEventListener (this, HKDispatcherEventDefine.EventUpdate_PeeragData, (o) =>
        {
            if (!gameObject.activeInHierarchy)
                return;
            SetPeeragIconList ();
        });

        HKSingletonMonoBehaviour<HKEventController>.GetInstance ().AddGlobleEventListener (this, HKDispatcherEventDefine.EventUpdate_PeeragWay, (o) =>
        {
            if (!gameObject.activeInHierarchy)
                return;
            SetGetPeeragValuesData ();
        });

        HKSingletonMonoBehaviour<HKEventController>.GetInstance ().AddGlobleEventListener (this, HKDispatcherEventDefine.EventUpdate_PeeragRefershGotBtn, (o) =>
        {
            if (!gameObject.activeInHierarchy)
                return;
            SetGotBtnData ();
        });
    }

    /// <summary>
    /// Only the icon list and access values are rebuilt here. The detail panel follows through the
    /// grid reposition callback.
    /// </summary>
    public override void RefershData ()
    {
        base.RefershData ();

        SetPeeragIconList ();
        SetGetPeeragValuesData ();
    }
    #endregion

    /// <summary>
    /// 设置表格数据
    /// </summary>
    private void SetPeeragIconList ()
    {
        // The cache is refilled from the grid's current children, so clones from earlier calls are
        // reused. For example, 5 children and 3 levels reuse items 0 to 2 and hide 3 and 4, while
        // 7 levels reuse all 5 and clone 2 more.
        ClearPeeragIcon2CacheList ();

        List<table_juewei_new> list = HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().GetPeeragListData ();

        for (int i = 0; i < list.Count; i++)
        {
            HKUIPeeragIconItem item;
            if (i < cachePeeragIconInList.Count)
                item = cachePeeragIconInList[i];
            else
            {
                GameObject clone = GameObject.Instantiate (peeragIconClone) as GameObject;
                clone.transform.parent = peeragGrid.transform;
                clone.transform.localPosition = Vector3.zero;
                clone.transform.localScale = Vector3.one;
                item = clone.GetComponent<HKUIPeeragIconItem> ();
                cachePeeragIconInList.Add (item);
            }
            item.SetData (list[i]);
            // Assigning a component's name renames its GameObject, here to the list index.
            item.name = i.ToString ();
            item.mClick = EventClick_PeeragIconItem;
            item.gameObject.SetActive (true);
            peeragIconInList.Add (item);
        }

        //将缓存中多余的克隆体隐藏
        for (int i = peeragIconInList.Count; i < cachePeeragIconInList.Count; i++)
        {
            cachePeeragIconInList[i].gameObject.SetActive (false);
        }

        // The grid lays out on its next update and then calls EventCallback_OnReposition. Every
        // rebuild therefore ends with SetDefaultSelect.
        peeragGrid.repositionNow = true;
    }

    /// <summary>
    /// 将神威级列表数据清空，将缓存里的数据赋给列表
    /// </summary>
    private void ClearPeeragIcon2CacheList ()
    {
        peeragIconInList.Clear ();
        cachePeeragIconInList.Clear ();
        // Children without an HKUIPeeragIconItem are skipped, so only icon items enter the cache,
        // in GetChildList order.
        List<Transform> clist = peeragGrid.GetChildList ();
        for (int i = 0; i < clist.Count; i++)
        {
            if (clist[i].gameObject != null)
            {
                HKUIPeeragIconItem item = clist[i].GetComponent<HKUIPeeragIconItem> ();
                if (null != item)
                {
                    cachePeeragIconInList.Add (item);
                }
            }
        }
    }

    /// <summary>
    /// Compares the item's level with CurrLevel. Levels above it get a greyed icon, the
    /// not-achieved mark and noActiveGo. Levels below it hide the progress bar. The current level
    /// shows progress unless it is MaxLevel. When CurrLevel is 0, level 1 is treated as current for
    /// the progress bar: it is still greyed and marked not achieved, but noActiveGo is hidden and
    /// progress shown.
    /// </summary>
    private void SetOnePeeragItemData (HKUIPeeragIconItem _item)
    {
        if (null == _item)
        {
            return;
        }
        currSelectedItem = _item;
        HKIconManager.SetImage (currPeeragSprite, HKAtlasDefine.Peerag_ICON_N, _item.data.icon);
        // The power value is cast to int, dropping any fraction before display.
        powerLabel.text = ((int)HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().GetPeeragPower (_item.data)).ToString ();
        SetPropertyValue (_item);
        SetRewardItem (_item);
        SetGotBtnData ();

        noAchieveIcon.gameObject.SetActive (_item.data.level > HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().CurrLevel);
        CommonTools.SetSpriteBlack (currPeeragSprite, _item.data.level > HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().CurrLevel);

        if (_item.data.level < HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().CurrLevel)
        {
            expValueProgressBar.gameObject.SetActive (false);
            noActiveGo.gameObject.SetActive (false);
        }
        else if (_item.data.level == HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().CurrLevel
            || (HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().CurrLevel == 0 && _item.data.level == 1))
        {
            if (_item.data.level != HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().MaxLevel)
            {
                int nextJueweiNeedJifen = HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().Get2NextJueweiNeedJifen ();
                // The float cast avoids integer division. For example, 150 points toward 600 gives
                // a bar value of 0.25 and the title "150/600".
                expValueProgressBar.value = ((float)HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().CurrProcessValue) / nextJueweiNeedJifen;
                progressBarTitle.text = string.Format ("{0}/{1}", HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().CurrProcessValue, nextJueweiNeedJifen);
                expValueProgressBar.gameObject.SetActive (true);
            }
            else
            {
                expValueProgressBar.gameObject.SetActive (false);
            }
            noActiveGo.gameObject.SetActive (false);
        }
        else
        {
            expValueProgressBar.gameObject.SetActive (false);
            noActiveGo.gameObject.SetActive (true);
        }
    }

    /// <summary>
    /// 设置领取按钮数据
    /// </summary>
    private void SetGotBtnData ()
    {
        // Only the item whose level equals CurrLevel shows either control. CanReward true shows an
        // enabled claim button, and false shows the received flag. Any other level, including
        // level 1 while CurrLevel is 0, hides both.
        if (null != currSelectedItem)
        {
            bool canGet = false;
            if (currSelectedItem.data.level == HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().CurrLevel)
            {
                //已获得，但是没有领取
                if (HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().CanReward)
                {
                    canGet = true;
                    receivedFlag.gameObject.SetActive (false);
                    receiveBtn.gameObject.SetActive (true);
                }
                else
                {
                    receivedFlag.gameObject.SetActive (true);
                    receiveBtn.gameObject.SetActive (false);
                }
                CommonTools.SetBtnState (receiveBtn, canGet);
            }
            else
            {
                receivedFlag.gameObject.SetActive (false);
                receiveBtn.gameObject.SetActive (false);
            }
        }
    }

    /// <summary>
    /// 设置属性接口
    /// </summary>
    /// <param name="_item"></param>
    private void SetPropertyValue (HKUIPeeragIconItem _item)
    {
        // PropertiesList holds pairs: a power config id followed by its value. Entries 0 and 1
        // fill the first row, and 2 and 3 the second. With too few entries, or no config row for
        // the id, the labels keep their previous text.
        if (_item.data.PropertiesList.Count >= 2)
        {
            table_power_config powerData = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance ().GeTablePowerConfigModel (_item.data.PropertiesList[0]);
            if (powerData != null)
            {
                proTitle01.text = powerData.property_name_i18n;
                proValue01.text = _item.data.PropertiesList[1].ToString ();
            }
        }

        if (_item.data.PropertiesList.Count >= 4)
        {
            table_power_config powerData = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance ().GeTablePowerConfigModel (_item.data.PropertiesList[2]);
            if (powerData != null)
            {
                proTitle02.text = powerData.property_name_i18n;
                proValue02.text = _item.data.PropertiesList[3].ToString ();
            }
        }
    }

    /// <summary>
    /// 设置奖励物品
    /// </summary>
    /// <param name="_item"></param>
    private void SetRewardItem (HKUIPeeragIconItem _item)
    {
        // Both reward slots always show the same two item ids. Only the counts change, taken from
        // the level's daily gold and daily coin fields.
        rewardItem01.SetData (1311, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.RoleInfoWindow);
        rewardItem01.SetItemCountAlone (_item.data.daily_reward_gold);

        rewardItem02.SetData (1338, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.RoleInfoWindow);
        rewardItem02.SetItemCountAlone (_item.data.daily_reward_coin_juewei);
    }

    /// <summary>
    /// Looks for the shown icon whose level equals CurrLevel, using 1 when CurrLevel is 0. It
    /// selects that icon and scrolls to it 0.3 seconds later. If none matches, nothing is selected
    /// and currSelectedItem keeps its previous value.
    /// </summary>
    private void SetDefaultSelect ()
    {
        HKUIPeeragIconItem currItem = null;
        int currentLevelIndex = HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().CurrLevel;
        if (currentLevelIndex == 0)
            currentLevelIndex = 1;
        for (int i = 0; i < peeragIconInList.Count; i++)
        {
            if (peeragIconInList[i].data.level == currentLevelIndex)
            {
                currItem = peeragIconInList[i];
                break;
            }
        }
        if (null != currItem)
        {
            EventClick_PeeragIconItem (currItem);
            vp_Timer.In (0.3f, delegate ()
            {
                HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance ().GotoScrollIViewtemPosition (currItem.gameObject);
            });
        }
    }

    /// <summary>
    /// 设置沮丧之谷提升途径数值
    /// </summary>
    private void SetGetPeeragValuesData ()
    {
        // The access-way rows are refreshed first, then today's point and honor totals from the
        // data manager.
        SetPeeragModuleData ();
        todayPeeragJifen.text = HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().JueweiJifen.ToString ();
        todayHonorValue.text = HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().JueweiBi.ToString ();
    }


    #region 访问途径模块
    /// <summary>
    /// 为访问方式赋值
    /// </summary>
    private void SetPeeragModuleData ()
    {
        // Creates or reuses one row per access record. A null record returns from the method
        // immediately, so extra rows are not hidden and the grid is not repositioned on that call.
        var jueweiJifenAccessInDB = DataBaseManager<HKJueweiJifenAccessManager, table_juewei_jifen_access_way>.GetInstance ().GetJueweiAccessWaysData ();
        for (int i = 0; i < jueweiJifenAccessInDB.Count; i++)
        {
            var mAccessItem = jueweiJifenAccessInDB[i];
            if (mAccessItem == null)
                return;

            HKUIPeeragAccessWayItem accessWayItem;
            if (accessItems.Count > i)
                accessWayItem = accessItems[i];
            else
            {
                GameObject clone = GameObject.Instantiate (accessWayClone) as GameObject;
                accessWayItem = clone.GetComponent<HKUIPeeragAccessWayItem> ();
                accessWayItem.transform.parent = accessWayGrid.transform;
                accessWayItem.transform.localPosition = Vector3.zero;
                accessWayItem.transform.localScale = Vector3.one;
                accessItems.Add (accessWayItem);
            }
            accessWayItem.gameObject.SetActive (true);
            accessWayItem.SetData (mAccessItem.acces_id, mAccessItem.access_name_i18n, mAccessItem.AccessTime);
        }

        //将列表中多余的item给隐藏
        if (accessItems.Count > jueweiJifenAccessInDB.Count)
        {
            for (int i = jueweiJifenAccessInDB.Count; i < accessItems.Count; i++)
            {
                accessItems[i].gameObject.SetActive (false);
            }
        }
        // The panel refresh and scroll reset to 0 happen only when there is at least one record.
        accessWayGrid.Reposition ();
        if (jueweiJifenAccessInDB.Count > 0)
        {
            accessWayGrid.transform.parent.GetComponent<UIPanel> ().Refresh ();
            slider.value = 0;
        }

    }
    #endregion

    #region 事件监听
    private void EventClick_PeeragIconItem (HKUIPeeragIconItem _item)
    {
        HKDebug.Log ("item click, level : " + _item.data.level);
        // The highlight is updated across all shown icons before the detail panel is filled for
        // the clicked one.
        HKUIPeeragIconItemTools.SetSelected (peeragIconInList, _item);
        SetOnePeeragItemData (_item);
    }

    private void EventClick_ReceiveBtn ()
    {
        if (null != currSelectedItem)
        {
            // The request carries no level. It is sent only once some level has been selected.
            HKRequestManager.getInstance ().PeeragRequestReward ();
        }
    }

    private void EventClick_PeeragShopBtn ()
    {
        CommonTools.OpenMall (HKMallDefine.MallType.PeeragShop);
    }

    private void EventCallback_OnReposition ()
    {
        SetDefaultSelect ();
    }
    #endregion

    /// <summary>
    /// Removes the same three events registered in RegisterEvent, after base disposal.
    /// </summary>
    public override void Dispose ()
    {
        base.Dispose ();
        HKSingletonMonoBehaviour<HKEventController>.GetInstance ().RemoveGlobleEventListener (this, HKDispatcherEventDefine.EventUpdate_PeeragData);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance ().RemoveGlobleEventListener (this, HKDispatcherEventDefine.EventUpdate_PeeragWay);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance ().RemoveGlobleEventListener (this, HKDispatcherEventDefine.EventUpdate_PeeragRefershGotBtn);
    }
}
