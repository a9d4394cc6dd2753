using System;
using UnityEngine;

/// <summary>
/// The pop-up that asks the player to confirm a recharge: confirming or cancelling hides it and
/// reports the answer to callBack.
/// </summary>
public class HKRechargeConfirmUI : MonoBehaviour
{
    public Action<bool> callBack;
    public UIButton confirmBtn;
    public UIButton cancelBtn;

    private void Awake()
    {
        if (null != confirmBtn)
        {
            EventDelegate.Add(confirmBtn.onClick, () => Answer(true));
        }
        if (null != cancelBtn)
        {
            EventDelegate.Add(cancelBtn.onClick, () => Answer(false));
        }
    }

    private void Answer(bool _confirm)
    {
        gameObject.SetActive(false);
        if (null != callBack)
        {
            callBack(_confirm);
        }
    }
}
