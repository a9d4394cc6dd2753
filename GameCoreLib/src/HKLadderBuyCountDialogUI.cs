using System;
using UnityEngine;

/// <summary>
/// Dialog shown when no free ladder fights are left: confirming runs the action it was given
/// (the window starts the fight from there); cancelling just closes it.
/// </summary>
public class HKLadderBuyCountDialogUI : MonoBehaviour
{
    public UIButton okBtn;
    public UIButton cancelBtn;

    private Action okAction;

    void Awake()
    {
        EventDelegate.Add(okBtn.onClick, OnBtnClick);
        EventDelegate.Add(cancelBtn.onClick, OnBtnClick);
    }

    public void ShowUI(Action _okAction)
    {
        okAction = _okAction;
        gameObject.SetActive(true);
    }

    void OnBtnClick()
    {
        bool ok = UIButton.current == okBtn;
        gameObject.SetActive(false);
        Action action = okAction;
        okAction = null;
        if (ok && action != null)
        {
            action();
        }
    }
}
