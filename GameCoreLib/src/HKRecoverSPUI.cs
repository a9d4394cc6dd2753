using System;
using UnityEngine;

/// <summary>
/// The pop-up that offers to recover a spent resource of one kind (styleType: dice, trial...).
/// Closing it, by its close button or its background, hides it and reports 3 to callBack, as
/// the buy pop-up (HKBuySpConfirmUI) reports a close.
/// </summary>
public class HKRecoverSPUI : MonoBehaviour
{
    public HKBuySpConfirmUI.styleTypeDefine styleType;
    public Action<int> callBack;
    public UIButton b_Close;
    public GameObject bgMask;

    private void Awake()
    {
        if (null != b_Close)
        {
            EventDelegate.Add(b_Close.onClick, OnClose);
        }
        if (null != bgMask)
        {
            UIEventListener.Get(bgMask).onClick += (GameObject _go) => OnClose();
        }
    }

    private void OnClose()
    {
        gameObject.SetActive(false);
        if (null != callBack)
        {
            callBack(3);
        }
    }
}
