/*
 * Shows the meat-eating reward panel inside the weal window. Start wires the button, and both
 * OnOpen and the weal refresh event for the EatMeat gift type call RefershData. RefershData reads
 * EatState and EatMeatTimeStr from the HKWealEatMeatDataManager singleton to set the button's
 * enabled state, its title, the highlight effect and the two tip texts. A click only sends a
 * receive request; the display changes when RefershData runs again.
 */
using GameCoreLib;
using UnityEngine;
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.EatMeatGiftView, LayerType = WindowLayerType.ModalWindow)]
public class HKUIWealEatMeatView : HKUIWindowBase
{
    public UIButton EatMeatBtn;
    public UILabel EatMeatBtnTitle;
    public UILabel ActivityTimeTips;
    public UILabel EatMeatExpTips;
    public HKUINativeComponent CanRewardFx;

    void Start()
    {
        EventDelegate.Add(EatMeatBtn.onClick, EventClick_EatMeat);
    }
    public override void OnOpen()
    {
        base.OnOpen();
        RefershData();
    }
    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        // The payload is unboxed as a byte, so it must be sent as one, and refreshes for other
        // weal gift types are ignored here.
        OnEvent(HKDispatcherEventDefine.EventRefersh_WealOneViewByType, (p) => {
            if ((byte)p == (byte)WealGiftType.EatMeat)
            {
                RefershData();
            }
        });
    }
    public void RefershData()
    {
        SetEatBtnData();
        SetEatMeatTipsData();
    }
    void SetEatBtnData()
    {
        if(null != EatMeatBtn)
        {
            // CannotReceive gives a disabled button with the claim title and no effect, CanReceive
            // enables it with the effect, and any other state shows the received text on a
            // disabled button.
            if(HKSingletonMonoBehaviour<HKWealEatMeatDataManager>.GetInstance().EatState == WealReceiveState.CannotReceive)
            {
                CommonTools.SetBtnState(EatMeatBtn,false);
                EatMeatBtnTitle.text = HKI18NDefine.JincanTitle;
                SetFxShow(false);
            }
            else if (HKSingletonMonoBehaviour<HKWealEatMeatDataManager>.GetInstance().EatState == WealReceiveState.CanReceive)
            {
                CommonTools.SetBtnState(EatMeatBtn, true);
                EatMeatBtnTitle.text = HKI18NDefine.JincanTitle;
                SetFxShow(true);
            }
            else
            {
                CommonTools.SetBtnState(EatMeatBtn, false);
                EatMeatBtnTitle.text = HKI18NDefine.receivedText;
                SetFxShow(false);
            }
        }

    }
    void SetEatMeatTipsData()
    {
        string[] _activityTime = HKSingletonMonoBehaviour<HKWealEatMeatDataManager>.GetInstance().EatMeatTimeStr.Split(',');
        // The time string is expected as "start,end", e.g. "10:00,12:00" fills both placeholders;
        // any other part count leaves the previous text.
        if(_activityTime.Length == 2)
        {
            ActivityTimeTips.text = string.Format(HKI18NDefine.EatMeatActivityTimeTips,_activityTime[0],_activityTime[1]);
        }

        EatMeatExpTips.text = string.Format(HKI18NDefine.EatMeatRewardExpTips, HKGameParam.wealEatMeatExp);
    }
    void SetFxShow(bool _showCanRewardFx)
    {
        CanRewardFx.gameObject.SetActive(_showCanRewardFx);
    }
  
    void EventClick_EatMeat()
    {
        UIButton _btn = UIButton.current;
        // UIButton.current is the button whose onClick is firing, so only EatMeatBtn sends the
        // request.
        if (_btn == EatMeatBtn)
        {
            HKRequestManager.getInstance().RequestWealReceiveReward((byte)WealGiftType.EatMeat, 0);
        }
    }
}
