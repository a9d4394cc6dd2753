using GameCoreLib;
using UnityEngine;

/// <summary>
/// Confirmation dialog for buying one thing with diamonds: what it is, how many are left, its
/// price and the hero's diamonds. The caller sets callback and callBackParam (HKDialogTools).
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.CommonSingleBuyWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKCommonSingleBuyWindow : HKUIWindowBase
{
    public UIButton backBtn;
    public UIButton SureBtn;
    public UIButton CancelBtn;

    public UILabel Des;
    public UILabel SurplusNum;
    public UILabel price;
    public UILabel myDiamondNum;

    public System.Action<bool, object> callback;
    public object callBackParam;

    void Awake()
    {
        EventDelegate.Add(backBtn.onClick, BtnClick);
        EventDelegate.Add(SureBtn.onClick, BtnClick);
        EventDelegate.Add(CancelBtn.onClick, BtnClick);
    }

    void BtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == SureBtn)
        {
            if (callback != null)
            {
                callback(true, callBackParam);
            }
        }
        else if (btn == CancelBtn)
        {
            if (callback != null)
            {
                callback(false, callBackParam);
            }
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonSingleBuyWindow, true);
    }
}
