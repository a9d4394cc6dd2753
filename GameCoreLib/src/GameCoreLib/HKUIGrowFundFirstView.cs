/*
 * Shows the first grow-fund tab: the purchase cost and VIP limits, reward totals, the activity
 * time, the player's VIP level, a scrolling list of reward rows and the buy button. RefershData
 * fills every part through SetData, while the listeners added in RegisterEvent each refresh only
 * the VIP label, the list or the button when their global event fires. Reward rows are pooled
 * under the grid: each list rebuild collects the existing row components, reuses them in order,
 * instantiates more from itemClone only when the data outgrows them, and hides the leftovers.
 * Dispose removes the same three listeners that RegisterEvent adds.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameCoreLib
{
    public class HKUIGrowFundFirstView : HKUIGrowFundViewBase
    {
        public UIGrid growFundGrid;
        public GameObject itemClone;
        public UIScrollBar scrollBar;

        public UILabel costDiamondLabel;
        public UILabel buyVipLimitLabel;
        public UILabel extraVipLimitLabel;

        public UILabel allRewardDiamondLabel;

        public UILabel allExtraDiamondLabel;

        public UIButton buyButton;

        public UILabel activityTimeLabel;

        public UILabel currVipLevelLabel;

        public UILabel buyBtnTitle;

        /// <summary>
        /// Rows filled during the current rebuild, in data order; its count marks where the hidden
        /// surplus rows begin.
        /// </summary>
        private List<HKUIGrowFundRewardBackItem> growFundItemsInList = new List<HKUIGrowFundRewardBackItem>();

        /// <summary>
        /// Pool of row components found under the grid, plus any created during this rebuild; it is
        /// rebuilt from the grid's children on every list refresh.
        /// </summary>
        private List<HKUIGrowFundRewardBackItem> cacheGrowFundItems = new List<HKUIGrowFundRewardBackItem>();

        private void Start()
        {
     
            // Start runs once per component, so the click handler is attached a single time
            // however often the view is refreshed.
            EventDelegate.Add(buyButton.onClick, EventClick_BuyFund);
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();

            // The event's int is the new VIP level, and it is passed straight through so the label
            // does not re-read the hero data.
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<int>(this, HKDispatcherEventDefine.Global_vip_level_change, (_vipLevel)=> {
                SetVipLevelData(_vipLevel);
            });

            HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<object>(this, HKDispatcherEventDefine.EventRefersh_GrowFundList, (o) => {
                SetGrowFundRewardList();
            });

            HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<object>(this, HKDispatcherEventDefine.EventRefersh_BuyGrowFundBtn, (o) => {
                SetBuyBtnData();
            });
        }

        public override void RefershData()
        {
            base.RefershData();
            SetData();
        }

        private void SetData()
        {
            costDiamondLabel.text = HKGameParam.buy_growFund_costDiamond.ToString();
            buyVipLimitLabel.text = HKGameParam.buy_growFund_limitLevel.ToString();
            extraVipLimitLabel.text = HKGameParam.receive_growFund_extraLevel.ToString();
            allRewardDiamondLabel.text = HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().Vip4GetAllDiamond.ToString();
            allExtraDiamondLabel.text = HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().Vip5GetExtraDiamond.ToString();
            activityTimeLabel.text = HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().GetActivityTime();

            // These three setters are the same ones the event listeners call one at a time.
            SetVipLevelData();
            SetGrowFundRewardList();
            SetBuyBtnData();
        }

        private void SetGrowFundRewardList()
        {
            // Resets both lists and re-collects the existing rows, so rows created by earlier
            // calls are reused rather than duplicated.
            ClearGrowFundData();

            List<HKGrowFundRewardBackDataItem> dataList = HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().GetGrowFundListSorted();

            for (int i = 0; i < dataList.Count; i++)
            {
                HKUIGrowFundRewardBackItem item = null;

                // Example: with 5 data entries and 3 pooled rows, rows 0 to 2 are reused and two
                // new rows are instantiated; with 7 pooled rows, rows 5 and 6 are hidden by the
                // loop below.
                if (i < cacheGrowFundItems.Count)
                {
                    item = cacheGrowFundItems[i];
                }
                else
                {
                    GameObject tempGO = GameObject.Instantiate<GameObject>(itemClone);
                    // Parenting the clone under the grid keeps it in the grid's child list for the
                    // next rebuild; its position and scale are reset after reparenting.
                    tempGO.transform.parent = growFundGrid.transform;
                    tempGO.transform.localPosition = Vector3.zero;
                    tempGO.transform.localScale = Vector3.one;

                    item = tempGO.GetComponent<HKUIGrowFundRewardBackItem>();
                    cacheGrowFundItems.Add(item);
                }

                if (null != item)
                {
                    item.gameObject.SetActive(true);
                    // Each row's object name is set to its list position.
                    item.name = i.ToString();
                    item.SetData(dataList[i]);
                    growFundItemsInList.Add(item);
                }
            }

            // Starts after the last filled row, so only pooled rows that got no data this time are
            // hidden.
            for (int i = growFundItemsInList.Count; i < cacheGrowFundItems.Count; i++)
            {
                cacheGrowFundItems[i].gameObject.SetActive(false);
            }

            // Asks the grid to lay out the active rows again on its next update.
            growFundGrid.repositionNow = true;

            // The scroll bar is set back to 0 about 0.3 seconds later, after the reposition has
            // been requested.
            vp_Timer.In(0.3f, () =>
            {
                scrollBar.value = 0;
            });
        }

        private void ClearGrowFundData()
        {
            cacheGrowFundItems.Clear();
            growFundItemsInList.Clear();

            // If the grid is missing, the cache is left empty.
            if (null != growFundGrid)
            {
                List<Transform> childList = growFundGrid.GetChildList();

                for (int i = 0; i < childList.Count; i++)
                {
                    HKUIGrowFundRewardBackItem currItem = childList[i].GetComponent<HKUIGrowFundRewardBackItem>();
                    if(null != currItem)
                    {
                        cacheGrowFundItems.Add(currItem);
                    }
                }
            }
        }

        private void SetBuyBtnData()
        {
            // The button is enabled only while the fund has not been bought, and the title text
            // below follows the same flag.
            CommonTools.SetBtnState(buyButton, !HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().IsIBuyedGrowFund);
            if (HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().IsIBuyedGrowFund)
            {
                buyBtnTitle.text = "Purchased";
            }
            else
            {
                buyBtnTitle.text = HKI18NDefine.buyImmediateBtnTitle;
            }
        }

        /// <summary>
        /// -1 means no level was given: calls from SetData read the hero's current VIP level, while
        /// the VIP-change listener passes in the new level.
        /// </summary>
        private void SetVipLevelData(int _vipLevel = -1)
        {
            if (_vipLevel == -1)
            {
                _vipLevel = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel;
            }
            
            currVipLevelLabel.text = string.Format(HKI18NDefine.growFundCurrVip,_vipLevel);
        }
        
        private void EventClick_BuyFund()
        {
            // Acts only when the button that raised this click is buyButton.
            UIButton butten = UIButton.current;
            if(butten == buyButton)
            {
                HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().ClickBuyFundBtnBack();
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            // These removals pair one-to-one with the listeners added in RegisterEvent.
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.Global_vip_level_change);
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventRefersh_GrowFundList);
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventRefersh_BuyGrowFundBtn);
        }
    }
}
