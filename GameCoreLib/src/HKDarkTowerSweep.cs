using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows the sweep rewards for the current dark tower type as table entries, then animates the
/// slider from 0 to 1 before enabling the entries' colliders and showing sprite_Scroll.
/// </summary>
public class HKDarkTowerSweep : MonoBehaviour
{
    public UISlider myslider;
    public GameObject itemObject;
    public UITable myTable;
    public UIButton CloseBtn;
    public GameObject CloseUI;
    public GameObject sprite_Scroll;
    List<GameObject> m_cacheItemList = new List<GameObject>();
    List<GameObject> m_rewardItemList = new List<GameObject>();
    /// <summary>
    /// Each step of Scroll is scheduled on this handle, so cancelling it stops the whole chain of
    /// steps.
    /// </summary>
    vp_Timer.Handle timer = new vp_Timer.Handle();
    /// <summary>
    /// Slider progress of the running animation, clamped to the range 0 to 1.
    /// </summary>
    float value = 0;
    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(CloseUI).onClick += Close;
        UIEventListener.Get(CloseBtn.gameObject).onClick += Close;
    }

    void Close(GameObject go)
    {
        gameObject.SetActive(false);

    }
    /// <summary>
    /// Divisor for each scroll step, one per ten entries and at least 1: 35 entries give 3, so a
    /// step adds 0.01/3 and takes about 300 steps; 5 entries give 0, clamped to 1, so about 100
    /// steps.
    /// </summary>
    private int s = 1;
    void OnEnable()
    {
        // sprite_Scroll stays hidden until SetBackGroundBoxCollider runs at the end of a fill.
        ResetItemList();
        sprite_Scroll.SetActive(false);
    }
    void ResetItemList()
    {
        // Clearing the list means SetBackGroundBoxCollider only reaches entries built by the
        // latest ResershData.
        m_rewardItemList.Clear();
        for (int i = 0; i < m_cacheItemList.Count; i++)
        {
            var item = m_cacheItemList[i];

            item.SetActive(false);
            item.transform.parent = myTable.transform.parent;
        }
    }
    public void ShowRewardItems()
    {
        ResetItemList();
        var scrollView = myTable.transform.parent.GetComponent<UIScrollView>();
        scrollView.ResetPosition();
        var panel = myTable.transform.parent.GetComponent<UIPanel>();
        panel.clipOffset = new Vector2(0, 44);
        panel.transform.localPosition = new Vector3(-58, -44, 0);

        myslider.value = 0;

        ResershData();

    }

    void ResershData()
    {
        myslider.value = 0;
        // The reward list is chosen by the manager's current tower type, cast to byte as the key.
        var rewardList = HKSingletonInst<HKDarkTowerManager>.GetInstance().SweepDic[(byte)HKSingletonInst<HKDarkTowerManager>.GetInstance().nowTowerInfo.currentType];
        UIScrollView tempScrollView = myTable.transform.parent.GetComponent<UIScrollView>();
        // With no rewards, no entries are built, no timer starts and sprite_Scroll stays hidden.
        if (rewardList.Count > 0)
        {
            // Existing children of the table are reused by GetNewItemObj, and those left unclaimed
            // are deactivated after the loop.
            var canUseList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(myTable.gameObject);
            int j = 0;
            for (int i = 0; i < rewardList.Count; i++)
            {
                GameObject clnObj = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(canUseList, myTable.gameObject, itemObject);
                // The string is joined left to right, so j of 0 gives "Item_1000" and j of 10
                // gives "Item_10010".
                clnObj.transform.name = "Item_" + 100 + j;
                clnObj.transform.parent = myTable.transform;
                clnObj.transform.localPosition = Vector3.zero;
                clnObj.transform.localScale = Vector3.one;
                var _sweepItem = clnObj.GetComponent<HKSweepItem>();
                var guankaInfo = HKSingletonInst<HKDarkTowerManager>.GetInstance().GetRewardByFloor(rewardList[i], HKSingletonInst<HKDarkTowerManager>.GetInstance().nowTowerInfo.currentType);
                _sweepItem.ShowItem(rewardList[i], guankaInfo);
                j++;
                m_rewardItemList.Add(clnObj);
            }
            s = j / 10;
            s = s < 1 ? 1 : s;

            HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(canUseList);
            myTable.Reposition();

            // Waits half a second so the table has been laid out before shouldMoveVertically is
            // read; a list that fits never scrolls and its entries are enabled at once.
            vp_Timer.In(0.5f, () =>
            {
                if (tempScrollView.shouldMoveVertically)
                {
                    // Cancelling the old handle stops a previous chain before a new one starts on
                    // a fresh handle.
                    if (timer != null)
                    {
                        timer.Cancel();
                    }
                    timer = new vp_Timer.Handle();
                    value = 0;
                    Scroll();
                }
                else
                {
                    SetBackGroundBoxCollider(true);
                }
            });
        }
    }
    /// <summary>
    /// Each step schedules the next one 0.005 seconds later until value reaches 1, and then it
    /// enables the entries.
    /// </summary>
    void Scroll()
    {
        vp_Timer.In(0.005f, () =>
        {
            value += 0.01f / s;
            if (value >= 1)
                value = 1;
            myslider.value = value;

            if (value < 1)
            {
                Scroll();
            }
            else
            {
                SetBackGroundBoxCollider(true);
            }
        }, timer);
    }
    void SetBackGroundBoxCollider(bool _enable)
    {
        int count = m_rewardItemList.Count;
        for (int i = 0; i < count; ++i)
        {
            GameObject obj = m_rewardItemList[i];
            if (obj != null)
            {
                HKSweepItem item = obj.GetComponent<HKSweepItem>();
                if (item != null)
                {
                    // Only entries holding an HKSweepItem are changed, and sprite_Scroll is shown
                    // even when the list is empty.
                    item.gameObject.GetComponent<BoxCollider2D>().enabled = _enable;
                }
            }
        }
        sprite_Scroll.SetActive(true);
    }
}
