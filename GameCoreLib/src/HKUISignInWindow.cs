using System;
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// Child view opened by the welfare window when the sign-in tab is selected (WindowType.SignInWindow,
/// which no other class carries): one item a day of this month, the days signed marked as
/// the server's sign-in state (HKSignInDataManager, C106501_SignIn_Back) has them, and the button
/// that signs today in. Opening asks for the state (106501); the button sends the sign-in (106502)
/// while today is not signed. Both command ids are a guess (the welfare group of 106505), and so
/// is the month as the sign-in period.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SignInWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUISignInWindow : HKUIWindowBase
{
    public UIGrid dayGrid;
    public GameObject dayItemPrefab;
    public UIButton signBtn;
    public UILabel signedCountLabel;

    private List<HKSignInItem> dayItems = new List<HKSignInItem>();

    void Start()
    {
        EventDelegate.Add(signBtn.onClick, EventClick_SignIn);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        HKRequestManager.getInstance().SendParams(106501);
        RefershData();
    }

    /// <summary>
    /// Shows one item a day of this month, each marked when it is among the days signed; surplus
    /// items are hidden.
    /// </summary>
    public void RefershData()
    {
        HKSignInDataManager manager = HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance();
        int days = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
        for (int i = 0; i < days; i++)
        {
            HKSignInItem item;
            if (i < dayItems.Count)
            {
                item = dayItems[i];
            }
            else
            {
                GameObject obj = UnityEngine.Object.Instantiate(dayItemPrefab);
                obj.transform.parent = dayGrid.transform;
                obj.transform.localScale = Vector3.one;
                obj.transform.localPosition = Vector3.zero;
                item = obj.GetComponent<HKSignInItem>();
                dayItems.Add(item);
            }
            item.gameObject.SetActive(true);
            item.SetData(i + 1, manager.signinDayList.Contains(i + 1));
        }
        for (int j = days; j < dayItems.Count; j++)
        {
            dayItems[j].gameObject.SetActive(false);
        }
        dayGrid.repositionNow = true;
        signedCountLabel.text = FormatHelper.Formatted(HKI18NDefine.SignButtomTips_1, manager.signinDayList.Count);
        signBtn.gameObject.SetActive(manager.HasNoSignIn());
    }

    private void EventClick_SignIn()
    {
        if (!HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().HasNoSignIn())
        {
            return;
        }
        HKRequestManager.getInstance().SendParams(106502);
    }
}
