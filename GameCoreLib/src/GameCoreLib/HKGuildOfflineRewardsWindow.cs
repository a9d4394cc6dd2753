/*
 * Shows the guild's offline gold reward. OnOpen clears the fill bar, shows the reward item and
 * requests the current state. SetData fills the labels and enables the receive button only when
 * unclaimed gold is non-zero. It sizes the fill bar to the unclaimed share of the maximum or, when
 * _isReceive is 1, shrinks it to zero with a tween and hides it once the tween ends. Receive sends
 * a claim request, and the back button and close object close the window through the UI manager.
 */
using UnityEngine;
using static CommonTools;
namespace GameCoreLib
{
    [HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildOfflineRewardsWindow, LayerType = WindowLayerType.ModalWindow)]
    public class HKGuildOfflineRewardsWindow : HKUIWindowBase
    {


        public UIButton m_backButton;//关闭按钮

        public GameObject closeObj;

        public HKUIItem itemGold;

        public UIButton btnReceive;

        public UISprite spriteProgressBG;

        public UISprite BloodBack;

        public UILabel labelProgress;

        public UILabel labelCurrNum;

        public UISprite sprteCurrNum;

        public UILabel labelDesc;

        private int alreadyNum; //已经领取的数量
        private int currNum;   //当前未领取的数量
        private int maxNum;   //最大领取数量

        // Use this for initialization
        void Start()
        {
            UIEventListener.Get(closeObj).onClick += CloseWin;
            EventDelegate.Add(btnReceive.onClick, OnBtnClick);
            // Both buttons share OnBtnClick, which tells them apart through UIButton.current.
            EventDelegate.Add(m_backButton.onClick, OnBtnClick);
        }

        public override void OnOpen()
        {
            base.OnOpen();
            // Resetting the bar keeps a width from an earlier opening from showing before new data
            // arrives.
            BloodBack.width = 0;
            BloodBack.gameObject.SetActive(false);
            itemGold.SetData(HKGuildDefine.guildOffLineRewardItemId, HKUIItemType.None, HKUIDefine.WindowType.GuildOfflineRewardsWindow);
            HKRequestManager.getInstance().GetGuildOfflineWin();
        }

        private void OnBtnClick()
        {
            UIButton button = UIButton.current;
            if (button == btnReceive)
            {
                HKRequestManager.getInstance().GuildOfflineRewards();
            }
            else if(button == m_backButton)
            {
                CloseWin(null);
            }
        }

        private void CloseWin(GameObject go)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildOfflineRewardsWindow, true);
        }

        private void SetBtnReceive(bool b)
        {
            CommonTools.SetBtnState(btnReceive, b);
        }

        public void SetData(int _alreadyNum, int _currNum, int _maxNum, int _isReceive)
        {
            this.alreadyNum = _alreadyNum;
            this.maxNum = _maxNum;
            this.currNum = _currNum;

            labelDesc.text = string.Format("[878A91]Gold increased by [00F6FF]{0}[-] every min when offline", HKGameParam.guild_offline_minute_res);

            this.labelCurrNum.text = currNum.ToString();

            // The icon is placed the label's width plus 10 units left of the label's x, so a wider
            // number pushes the icon further left.
            float orgX = this.labelCurrNum.transform.localPosition.x- this.labelCurrNum.width - 10;

            this.sprteCurrNum.transform.localPosition = new Vector3(orgX, this.sprteCurrNum.transform.localPosition.y, 0);

            labelProgress.text = string.Format("[B5C9E5]{0}/[-][00F6FF]{1}[-]", alreadyNum, maxNum);

            this.SetBtnReceive(currNum != 0);
            if(_isReceive == 1)
            {
                var tw = this.BloodBack.GetComponent<TweenWidth>();
                // The tween runs from the bar's present width down to 0, and ResetToBeginning
                // restarts it on each claim.
                tw.from = BloodBack.width;
                tw.to = 0;
                tw.enabled = true;
                tw.ResetToBeginning();
                // The finish handler is added only once, so repeated claims don't stack duplicate
                // handlers.
                if (tw.onFinished.Count == 0)
                {
                    EventDelegate.Add(tw.onFinished, this.TweenWidthOnFinished);
                }
            }
            else
            {
                if(currNum > 0)
                {
                    BloodBack.gameObject.SetActive(true);
                    // With 30 unclaimed out of 120 and a background width of 400, the ratio is
                    // 0.25 and the bar is 100 wide.
                    float widthNum = currNum / (float)maxNum;
                    this.BloodBack.width = (int)(widthNum * spriteProgressBG.width);
                }
                else
                {
                    this.BloodBack.width = 0;
                    BloodBack.gameObject.SetActive(false);
                }
                
            }
        }

        private void TweenWidthOnFinished()
        {
            // Hiding the bar at zero width matches the non-tween path for an empty bar.
            BloodBack.gameObject.SetActive(false);
        }
    }
}
