/*
 * Hosts the grow-fund window, where two left tabs switch between the first and second views and
 * only the selected view is active and refreshed. On open it sets up exactly two tabs, updates
 * their red dots and selects the first tab. RegisterEvent subscribes the window's red-dot listener
 * and forwards registration to both views. OnClose undoes this by removing that listener and
 * disposing both views.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameCoreLib
{
    [HKUITypeDefine(
        WindowType = HKUIDefine.WindowType.GrowFundWindow,
        LayerType = WindowLayerType.PrimaryWindow)]
    public class HKUIGrowFundWindow : HKUIWindowBase
    {
        public UIButton btnClose;
        public HKUIGrowFundFirstView firstView;
        public HKUIGrowFundSecondView secondView;
        public List<HKUISevenDayTargetTabItem> leftTabItems = new List<HKUISevenDayTargetTabItem>();
        /// <summary>
        /// The tab picked last; SetWhichViewShow reads its Index to choose which view to show.
        /// </summary>
        private HKUISevenDayTargetTabItem currSelectTab;

        private void Start()
        {
            EventDelegate.Add(btnClose.onClick, EventClick_CloseBtn);
        }

        protected override void RegisterEvent()
        {
            base.RegisterEvent();
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<object>(this,HKDispatcherEventDefine.EventRefersh_GrowFundLeftRedDot,(o)=> {
                SetTabsRedDot();
            });
            firstView.RegisterEvent();
            secondView.RegisterEvent();
        }

        public override void OnOpen()
        {
            base.OnOpen();
            SetLeftTabData();
        }

        private void SetLeftTabData()
        {
            // With any tab count other than two, the tabs are left unset and no view is selected.
            if (leftTabItems.Count == 2)
            {
                for (int i = 0; i < leftTabItems.Count; i++)
                {
                    HKUISevenDayTargetTabItem item = leftTabItems[i];
                    // The second argument gives the tabs indexes 1 and 2, which SetWhichViewShow
                    // maps to the first and second view.
                    item.SetData(1, i + 1);
                    if (i == 0)
                    {
                        item.SetTabTitle("Growth Fund");
                    }
                    else if (i == 1)
                    {
                        item.SetTabTitle("Benefits for All");

                    }
                    // Tab clicks come back through EventClick_LeftTabItem.
                    item.m_click = EventClick_LeftTabItem;
                }
                SetTabsRedDot();
                // Selecting the first tab here makes the first view show and load its data on
                // every open.
                EventClick_LeftTabItem(leftTabItems[0]);
            }
        }

        private void EventClick_LeftTabItem(HKUISevenDayTargetTabItem _item)
        {
            if (null == _item)
            {
                return;
            }
            HKUISevenDayTargetTabTools.SetSelectedTab(leftTabItems, _item);
            currSelectTab = _item;
            SetWhichViewShow();
        }

        private void SetWhichViewShow()
        {
            // Both views are hidden first, so any index other than 1 or 2 leaves neither view
            // shown.
            firstView.gameObject.SetActive(false);
            secondView.gameObject.SetActive(false);

            if (currSelectTab.Index == 1)
            {
                firstView.gameObject.SetActive(true);
                // Refreshing on every switch reloads the view's data from the managers instead of
                // keeping what it showed last time.
                firstView.RefershData();
            }
            else if (currSelectTab.Index == 2)
            {
                secondView.gameObject.SetActive(true);
                secondView.RefershData();
            }
        }

        private void SetTabsRedDot()
        {
            if (leftTabItems.Count == 2)
            {
                leftTabItems[0].SetRedDot(HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().isFirstTabCanShowRedDot());
                leftTabItems[1].SetRedDot(HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().isSecondTabCanShowRedDot());
            }
        }

        private void EventClick_CloseBtn()
        {
            UIButton button = UIButton.current;
            if (button == btnClose)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GrowFundWindow, true);
            }
        }

        public override void OnClose()
        {
            base.OnClose();
            // Removes the listener this window added in RegisterEvent; the views' own listeners
            // are removed by their Dispose calls below.
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventRefersh_GrowFundLeftRedDot);
            if (null != firstView)
            {
                firstView.Dispose();
            }

            if (null != secondView)
            {
                secondView.Dispose();
            }
        }
    }
}
