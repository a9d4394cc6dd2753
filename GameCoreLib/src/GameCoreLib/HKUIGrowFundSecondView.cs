/*
 * Shows the second grow-fund tab: how many players have bought the fund, a progress bar toward the
 * target count, a fixed set of reward items and the buy button. RefershData fills all four parts
 * through SetData. The people-count event refreshes everything except the button, and the
 * item-state event refreshes only the items. Dispose removes the two listeners that RegisterEvent
 * adds.
 */
using System.Collections.Generic;

namespace GameCoreLib
{
    public class HKUIGrowFundSecondView : HKUIGrowFundViewBase
    {
        /// <summary>
        /// The items are assigned in the inspector and never created here, so their count caps how
        /// many data entries are shown.
        /// </summary>
        public List<HKUIGrowFundWealItem> growFundWealList = new List<HKUIGrowFundWealItem>();

        public UILabel buyedNum;

        public UIButton buyButton;

        public UILabel buyBtnTitle;

        public UIProgressBar peopleProgress;

        private void Start()
        {
            EventDelegate.Add(buyButton.onClick, EventClick_BuyButton);
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();

            // The int payload is ignored; all items are redrawn from the manager's sorted list.
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<int>(this, HKDispatcherEventDefine.EventRefersh_GrowFundWealItemState, (_id) => {
                SetWealItemsData();
            });

            HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<int>(this, HKDispatcherEventDefine.EventRefersh_BuyedGrowFundPeopleCount , (_id) => {
                SetBuyedPeopleData();
                SetProgressValue();
                SetWealItemsData();
            });
        }

        public override void RefershData()
        {
            base.RefershData();
            SetData();
        }

        private void SetData()
        {
            SetBuyedPeopleData();
            SetWealItemsData();
            SetProgressValue();
            SetBuyBtnState();
        }

        private void SetBuyBtnState()
        {
            if (HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().IsIBuyedGrowFund)
            {
                buyBtnTitle.text = "Purchased";
            }
            else
            {
                buyBtnTitle.text = HKI18NDefine.IWantBuyGrowFundBtnTitle;
            }
            CommonTools.SetBtnState(buyButton,!HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().IsIBuyedGrowFund);
        }

        private void SetBuyedPeopleData()
        {
            // Pads the count to at least four digits, so 37 shows as 0037; larger counts keep all
            // their digits.
            buyedNum.text = HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().BuyedGrowFundWealNum.ToString().PadLeft(4,'0');
        }

        private void SetWealItemsData()
        {
            List<HKGrowFundWealDataItem> dataList = HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().GetGrowFundWealListSorted();
            // Example: 4 items and 6 entries fill the items with the first 4 entries, while 4
            // items and 3 entries update nothing and only write a log line.
            if (dataList.Count >= growFundWealList.Count)
            {
                for (int i = 0; i < growFundWealList.Count; i++)
                {
                    growFundWealList[i].SetData( dataList[i]);
                }
            }
            else
            {
                HKDebug.Log("item count is not equal data count!");
            }
        }

        private void SetProgressValue()
        {
            // Holds the bar at full once the target is met; because this check runs before the
            // division, a target of 0 gives 1 whenever the bought count is not negative.
            if (HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().BuyedGrowFundWealNum >= HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().GrowFundWealMaxPeopleCount)
            {
                peopleProgress.value = 1;
            }
            else
            {
                // Multiplying by 1.0f avoids integer division, so 150 of 300 gives 0.5 rather than
                // 0.
                peopleProgress.value = HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().BuyedGrowFundWealNum * 1.0f / HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().GrowFundWealMaxPeopleCount;
            }
        }

        private void EventClick_BuyButton()
        {
            UIButton currBtn = UIButton.current;
            // Only clicks raised by buyButton start the purchase.
            if(null != currBtn && currBtn == buyButton)
            {
                HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().ClickBuyFundBtnBack();
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventRefersh_GrowFundWealItemState);
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventRefersh_BuyedGrowFundPeopleCount);
        }
    }
}
