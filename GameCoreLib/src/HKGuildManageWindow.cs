/*
 * Guild management hub window: five bottom buttons open other guild windows, and a left tab menu
 * switches among four embedded pages (details, applicant review, log, rank) inside this window.
 * OnOpen lays out the tab menu according to whether the player may recruit, refreshes the red-dot
 * tips and selects the first tab. All button clicks go through one handler that tells buttons
 * apart by UIButton.current. Pages are shown and hidden by ShowWin, which uses a numeric page
 * index from 1 to 4.
 */
using UnityEngine;

public class HKGuildManageWindow : HKUIWindowBase
{
        public UIButton m_backButton;
        public UILabel label_Title;
        public GameObject[] leftMenuList;
        public HKUIGuildDetailsWindow m_GuildDetailsWin;
        public HKUIGuildApplyListWindow m_GuildCheckWin;
        public HKGuildLogWindow m_GuildLogWin;
        public HKGuildRankWindow guildRankWin;
        public GameObject[] redTips;
        public HKUILeftButtonPosition leftButtonPostion;
        public UIButton btnGuildWelfare;
        public UIButton btnGuildOfflineRewards;
        public UIButton btnGuildHall;
        public UIButton btnMercenDonation;

        void Start()
        {
            // All five buttons share OnButtonClick, so adding a button here also needs a matching
            // branch there.
            EventDelegate.Add(m_backButton.onClick, OnButtonClick);
            EventDelegate.Add(btnGuildWelfare.onClick, OnButtonClick);
            EventDelegate.Add(btnGuildOfflineRewards.onClick, OnButtonClick);
            EventDelegate.Add(btnGuildHall.onClick, OnButtonClick);
            EventDelegate.Add(btnMercenDonation.onClick, OnButtonClick);
        }

        public override void OnOpen()
        {
            // Layout comes before tab selection so the tab positions and visibility are correct
            // when the first page opens.
            ShowLeftMenu();
            ShowButtonTips();
            OpenLeftMenuClick();
        }

        public override void OnClose()
        {
            base.OnClose();
        }

        public void OnButtonClick()
        {
            UIButton btn = UIButton.current;
            if (btn == m_backButton)
            {
                // The back button only closes this window. The `true` argument is also what
                // OpenWin passes when leaving.
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildMainWindow, true);
            }
            else if (btn == btnGuildWelfare)
            {
                OpenWin(HKUIDefine.WindowType.GuildWelfareWindow);
            }
            else if (btn == btnGuildOfflineRewards)
            {
                OpenWin(HKUIDefine.WindowType.GuildOfflineRewardsWindow);
            }
            else if (btn == btnGuildHall)
            {
                OpenWin(HKUIDefine.WindowType.GuildHallWindow);
            }
            else if (btn == btnMercenDonation)
            {
                OpenWin(HKUIDefine.WindowType.GuildMercenDonationWindow);
            }
        }

        private void OpenWin(HKUIDefine.WindowType _openWin)
        {
            // This window is closed before the target opens, so only one guild window stays on
            // screen.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildMainWindow, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(_openWin, false);
        }

        public void ShowButtonTips() 
        {
            // Each flag is read from the red-dot managers every time this runs. The HKUIButton
            // component must be present on each button.
            btnGuildOfflineRewards.GetComponent<HKUIButton>().IsShowTips
                = HKSingletonMonoBehaviour<HKGuildRedManager>.GetInstance().GuildLineRewardTips();
            btnGuildHall.GetComponent<HKUIButton>().IsShowTips
                = HKSingletonMonoBehaviour<HKGuildRedManager>.GetInstance().GuildHallTips();
            btnMercenDonation.GetComponent<HKUIButton>().IsShowTips
                = HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().readTipsTypeDic.Contains(CommonTools.ReadTipsType.GuildMercenHun);
        }

        private void ShowLeftMenu()
        {
            // Non-managers have tab 1 hidden, and tabs 0, 2 and 3 are moved to spread over the
            // gap. leftMenuList needs at least four entries and redTips at least two.
            bool isManager = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsManagerForRecruit(false);
            leftMenuList[0].transform.localPosition = !isManager ? new Vector3(540, 170, 0) : new Vector3(528, 240, 0);
            leftMenuList[1].gameObject.SetActive(isManager);
            leftMenuList[2].transform.localPosition = !isManager ? new Vector3(565, -20, 0) : new Vector3(565, -105, 0);
            leftMenuList[3].transform.localPosition = !isManager ? new Vector3(540, -215, 0) : new Vector3(548, -260, 0);

            redTips[1].gameObject.SetActive(HKSingletonMonoBehaviour<HKGuildRedManager>.GetInstance().GuildCheckApplyTips());
            // The left button positions are recalculated after the tab changes above.
            leftButtonPostion.ChangePostion();
        }

        /// <summary>
        /// 刷新左边页签红点
        /// </summary>
        public void ChangeRedTips()
        {
            // This repeats the applicant red-dot refresh from ShowLeftMenu so it can be called
            // without redoing the layout.
            redTips[1].gameObject.SetActive(HKSingletonMonoBehaviour<HKGuildRedManager>.GetInstance().GuildCheckApplyTips());
        }

        private void OpenLeftMenuClick()
        {
            // Setting a UIToggle that is already on to true again does not change it, so in that
            // case the details page is opened directly. Otherwise only the toggle is switched on,
            // and opening the page depends on what is bound to its change event.
            if (leftMenuList[0].GetComponent<UIToggle>().value)
                OpenGuildDetailsWin();
            else
                leftMenuList[0].GetComponent<UIToggle>().value = true;
        }

        /// <summary>
        /// 打开公会详情按钮
        /// </summary>
        public void OpenGuildDetailsWin()
        {
            ShowWin(1);
        }

        public void OpenGuildCheckWin()
        {
            ShowWin(2);
        }

        public void OpenGuildLogWin()
        {
            ShowWin(3);
        }

        public void OpenGuildRankWin()
        {
            ShowWin(4);
        }

        private void ShowWin(int showType)
        {
            // A non-manager asking for the review page returns before any change, so the current
            // page and title stay as they were.
            if (showType == 2 && !HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsManagerForRecruit(true))
            {
                return;
            }

            // Any index other than 1, 2 or 3 gets the "Guild List" title. An index outside 1–4,
            // such as 5, would also hide all four pages.
            label_Title.text =
                showType == 1 ? "Details" :
                showType == 2 ? "Verify" :
                showType == 3 ? "Log" : "Guild List";

            m_GuildDetailsWin.gameObject.SetActive(showType == 1);
            m_GuildCheckWin.gameObject.SetActive(showType == 2);
            m_GuildLogWin.gameObject.SetActive(showType == 3);
            guildRankWin.gameObject.SetActive(showType == 4);
        }

}
