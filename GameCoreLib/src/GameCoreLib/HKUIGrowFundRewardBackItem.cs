/*
 * Shows one grow-fund reward row: the level needed, the diamond reward, and either a claim button
 * or a claimed flag for the normal reward and, when present, for an extra reward. SetData stores
 * the row's data item and redraws everything, and the click handlers later read that stored item
 * to send claim requests with the row's Id. SetReceiveState maps each reward state to the button's
 * visibility, its enabled state, the highlight effect and the claimed flag.
 */
using UnityEngine;

namespace GameCoreLib
{
    public class HKUIGrowFundRewardBackItem : MonoBehaviour
    {
        public UILabel desLabel;
        public UILabel diamondLabel;

        public UIButton receiveBtnNormal;
        public UISprite receivedFlagNormal;

        public UIButton receiveBtnExtra;
        public UISprite receiveFlagExtra;

        public HKUIParticleComponent normalCanRewardFX;
        public HKUIParticleComponent extraCanRewardFx;

        public GameObject extraReceiveObj;

        /// <summary>
        /// The last item passed to SetData; the click handlers use its Id and its extra reward
        /// amount.
        /// </summary>
        private HKGrowFundRewardBackDataItem data;

        private void Start()
        {
            EventDelegate.Add(receiveBtnNormal.onClick, EventClick_NormalReceive);
            EventDelegate.Add(receiveBtnExtra.onClick, EventClick_ExtraReceive);
        }

        public void SetData(HKGrowFundRewardBackDataItem _item)
        {
            // A null item leaves the row showing whatever it showed before.
            if (null == _item)
            {
                return;
            }

            data = _item;

            string colorDes = "[ff5656]";
            // The level is wrapped in the second color tag once the hero's level has reached it,
            // and in the first otherwise; for example, level 30 with the hero at 25 gives
            // [ff5656]30[-], where [-] ends the color.
            if (data.Data.level <= HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level)
            {
                colorDes = "[28e299]";
            }

            string levelColorDes = string.Format("{0}{1}[-]", colorDes, data.Data.level);

            desLabel.text = string.Format(HKI18NDefine.growFundReceiveDes,levelColorDes);
            diamondLabel.text = data.Data.reward_diamond.ToString();

            SetReceiveState(1);

            #region 额外奖励逻辑   
            // Two completable rewards mean the row has an extra reward; any other count hides the
            // extra row and skips its state update.
            if (data.MaxCompleteCount == 2)
            {
                extraReceiveObj.SetActive(true);
                SetReceiveState(2);
            }
            else
            {
                extraReceiveObj.SetActive(false);
            }
            
            #endregion
        }

        /// <summary>
        /// _type 1 drives the normal widgets and 2 drives the extra widgets; any other type, or a
        /// state other than the three handled, changes nothing.
        /// </summary>
        private void SetReceiveState(int _type)
        {
            if(_type == 1)
            {
                // Not yet reached: the button is visible but disabled, and the effect is off.
                if(data.NormalState == SevenDayTargetRewardState.NoComplete)
                {
                    receiveBtnNormal.gameObject.SetActive(true);
                    CommonTools.SetBtnState(receiveBtnNormal, false);
                    normalCanRewardFX.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", false);
                    receivedFlagNormal.gameObject.SetActive(false);
                }
                else if(data.NormalState == SevenDayTargetRewardState.Complete)
                {
                    // Claimable: the button is enabled and the highlight effect is on.
                    receiveBtnNormal.gameObject.SetActive(true);
                    CommonTools.SetBtnState(receiveBtnNormal, true);
                    normalCanRewardFX.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", true);
                    receivedFlagNormal.gameObject.SetActive(false);
                }
                else if(data.NormalState == SevenDayTargetRewardState.GotReward)
                {
                    // Already claimed: the button is hidden and the claimed flag is shown in its
                    // place.
                    receiveBtnNormal.gameObject.SetActive(false);
                    normalCanRewardFX.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", false);
                    receivedFlagNormal.gameObject.SetActive(true);
                }
            }
            else if(_type == 2)
            {
                if (data.ExtraState == SevenDayTargetRewardState.NoComplete)
                {
                    receiveBtnExtra.gameObject.SetActive(true);
                    CommonTools.SetBtnState(receiveBtnExtra, false);
                    extraCanRewardFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", false);
                    receiveFlagExtra.gameObject.SetActive(false);
                }
                else if (data.ExtraState == SevenDayTargetRewardState.Complete)
                {
                    receiveBtnExtra.gameObject.SetActive(true);
                    CommonTools.SetBtnState(receiveBtnExtra, true);
                    extraCanRewardFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", true);
                    receiveFlagExtra.gameObject.SetActive(false);
                }
                else if (data.ExtraState == SevenDayTargetRewardState.GotReward)
                {
                    receiveBtnExtra.gameObject.SetActive(false);
                    extraCanRewardFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", false);
                    receiveFlagExtra.gameObject.SetActive(true);
                }
            }
        }

        private void EventClick_NormalReceive()
        {
            UIButton currButton = UIButton.current;
            if(null != currButton && currButton == receiveBtnNormal)
            {
                // The second argument 0 requests the normal reward for this row's Id.
                HKRequestManager.getInstance().RequestGrowFundReward(data.Id, 0);
            }
        }

        private void EventClick_ExtraReceive()
        {
            UIButton currButton = UIButton.current;
            if (null != currButton && currButton == receiveBtnExtra)
            {
                // The extra claim, sent with argument 1, goes out only when the row has a positive
                // extra diamond amount; otherwise the click only writes a log line.
                if(data.Data.reward_diamond_add > 0)
                {
                    HKRequestManager.getInstance().RequestGrowFundReward(data.Id, 1);
                }
                else
                {
                    HKDebug.Log("额外奖励钻石数为0，不应该显示这个按钮");
                }
            }
        }

    }
}
