/*
 * Opens and fills the shared popups and confirmation panels. Some windows are opened by
 * HKUIManager.OpenWindow by window type and then filled field by field; the rest are made lazily
 * from Resources prefabs under the dialog root, kept in private fields and toggled with SetActive.
 * The common dialog and one-button window are held in fields so the overloads can call the base
 * open method and then set extra options on that same instance. The close methods check those
 * fields first, so closing a window that was never opened does nothing.
 */
using UnityEngine;
using System;
using CatLib;
using GameCoreLib;

/// <summary>
/// 通用弹窗、文本气泡
/// </summary>
public partial class HKDialogTools : HKSingletonMonoBehaviour<HKDialogTools>
{


    //界面根节点对象
    GameObject uiDialogRootObj;
    //界面根节点名称
    public string uiDialogRootName = "HKDialogUI Root(2D)";
    //界面根节点对象属性
    public GameObject UiDialogRootObj
    {
        get
        {
            // Looked up by name once, then cached; the lookup repeats if the object is destroyed.
            if (null == uiDialogRootObj)
            {
                // GameObject.Find only finds active objects, so the root must be active the first
                // time this is read or the result stays null.
                uiDialogRootObj = GameObject.Find(uiDialogRootName);
            }
            return uiDialogRootObj;
        }
    }

    /// <summary>
    /// Holds the most recent common dialog from any of the openCommonDialog* methods; each call
    /// overwrites it, and it becomes null if OpenWindow returned null.
    /// </summary>
    public HKCommonDialogWindow dialogWindow;
    /// <summary>
    /// The fullest variant: the text is colour-tagged, the scale tween plays by default, and
    /// isCloseWindow is passed through to the window.
    /// </summary>
    public void openCommonDialogWindow(Action<bool, object> action, string txt, object callBackParam, string cancelBtn = "Cancel", string confirmBtn = "Confirm", NGUIText.Alignment _alignment = NGUIText.Alignment.Center, bool _isShowImg = false,bool isShowTween=true, bool isCloseWindow = true)
    {
        // The shared window is kept in dialogWindow so the overloads below can set extra fields
        // after opening.
        dialogWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKCommonDialogWindow>(HKUIDefine.WindowType.CommonDialogWindow, false);
        // When OpenWindow returns null, every setting below is skipped and the caller gets no
        // signal.
        if (dialogWindow != null)
        {
            // One flag drives both images, so they are always shown or hidden together.
            dialogWindow.halfWoman.gameObject.SetActive(_isShowImg);
            dialogWindow.mengBao.gameObject.SetActive(_isShowImg);
            // Wraps the text in an NGUI colour tag; openCommonDialog shows txt without this tag.
            dialogWindow.txt.text = "[B5C9E5]" + txt + "[-]";
            dialogWindow.txt.alignment = _alignment;
            dialogWindow.cancelBtn.text = cancelBtn;
            dialogWindow.confirmBtn.text = confirmBtn;
            dialogWindow.callback = action;
            // The window receives both the action and callBackParam; what it does with them
            // happens inside the window.
            dialogWindow.callBackParam = callBackParam;
            // Passed through so the window can stay open after a button press when false.
            dialogWindow.isCLoseThisWindow = isCloseWindow;
            // With isShowTween false the window opens without the scale animation.
            if (isShowTween)
            {
                dialogWindow.tweenScale.ExecuteTween();
            }
        }
    }
    /// <summary>
    /// Opened through the UI manager with no sound, no tween and no images; the caller supplies the
    /// remaining-count text already formatted.
    /// </summary>
    public void OpenCommonSingleBuyWindow(Action<bool, object> action, string des, object callBackParam,  string surplusDes, int price)
    {
        HKCommonSingleBuyWindow commonSingleBuyWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKCommonSingleBuyWindow>(HKUIDefine.WindowType.CommonSingleBuyWindow, false);
        if (null != commonSingleBuyWindow)
        {
            // Shows the hero's current diamond balance next to the price.
            commonSingleBuyWindow.myDiamondNum.text = HKSpriteManager.GetInstance().Hero.Data.Diamond.ToString();
            commonSingleBuyWindow.Des.text = des;
            commonSingleBuyWindow.SurplusNum.text = surplusDes;
            commonSingleBuyWindow.price.text = price.ToString();
            commonSingleBuyWindow.callback = action;
            commonSingleBuyWindow.callBackParam = callBackParam;

        }
    }
    /// <summary>
    /// isShowTexiao defaults to false and is copied to the window unchanged.
    /// </summary>
    public void OpenCommonTipUsePrice(Action<bool, object> action, string des, object callBackParam,int price,bool isShowTexiao=false)
    {
        HKCommonTipUseDiamondWindow commonTipUseDiamondWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKCommonTipUseDiamondWindow>(HKUIDefine.WindowType.CommonTipUseDiamondWindow, false);
        if (null != commonTipUseDiamondWindow)
        {
            // A zero or negative price hides the price label instead of showing 0.
            if (price <= 0)
            {
                // For example, price 0 or -5 leaves the price label hidden, while price 30 shows
                // "30".
                commonTipUseDiamondWindow.Price.gameObject.SetActive(false);
            }
            else
            {
                commonTipUseDiamondWindow.Price.gameObject.SetActive(true);
                commonTipUseDiamondWindow.Price.text = price.ToString();
            }
            commonTipUseDiamondWindow.Des.text = des;
            commonTipUseDiamondWindow.callback = action;
            commonTipUseDiamondWindow.callBackParam = callBackParam;
            commonTipUseDiamondWindow.isShowTexiao = isShowTexiao;

        }
    }
    /// <summary>
    /// Unlike openCommonDialogWindow, this sets a title, leaves the text untagged, and touches
    /// neither isCLoseThisWindow nor the tween.
    /// </summary>
    public void openCommonDialog(Action<bool, object> action, string txt, object callBackParam,string title,string cancelBtn = "Cancel", string confirmBtn = "Confirm", NGUIText.Alignment _alignment = NGUIText.Alignment.Center, bool _isShowImg = false)
    {
        dialogWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKCommonDialogWindow>(HKUIDefine.WindowType.CommonDialogWindow, false);
        if (dialogWindow != null)
        {
            dialogWindow.halfWoman.gameObject.SetActive(_isShowImg);
            dialogWindow.mengBao.gameObject.SetActive(_isShowImg);
            dialogWindow.txt.text = txt;
            dialogWindow.txt.alignment = _alignment;
            dialogWindow.cancelBtn.text = cancelBtn;
            dialogWindow.confirmBtn.text = confirmBtn;
            dialogWindow.callback = action;
            dialogWindow.callBackParam = callBackParam;
            dialogWindow.title.text = title;
        }
    }

    /// <summary>
    /// Calls the full variant with its defaults, so the buttons read Cancel and Confirm, the text
    /// is centred with no images, and the tween plays.
    /// </summary>
    public void openCommonDialogWindow(Action<bool, object> action, string txt, object callBackParam, bool isHideJoyPanel)
    {
        // Opens with default buttons and tween, then sets hideJoy on the same window instance.
        openCommonDialogWindow(action, txt, callBackParam);
        if (dialogWindow != null)
        {
            // Set only after the base call returns, because the base call is what assigns
            // dialogWindow.
            dialogWindow.hideJoy = isHideJoyPanel;
        }
    }

    /// <summary>
    /// Doesn't set alignment, images or the tween. For example, starCountDown true with the default
    /// countDownNum calls StartCountDown(3), while starCountDown false shows no countdown whatever
    /// countDownNum is.
    /// </summary>
    public void openCommonDialogWindowCountDown(Action<bool, object> action, string txt, object callBackParam, bool starCountDown =false,int countDownNum=3,bool isHideJoyPanel=false)
    {
        // Always uses fixed button labels; the countdown starts only when starCountDown is true.
        dialogWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKCommonDialogWindow>(HKUIDefine.WindowType.CommonDialogWindow, false);
        if (dialogWindow != null)
        {
            dialogWindow.hideJoy = isHideJoyPanel;
            dialogWindow.txt.text = "[B5C9E5]" + txt + "[-]";
            dialogWindow.cancelBtn.text = "Cancel";
            dialogWindow.confirmBtn.text = "Confirm";
            dialogWindow.callback = action;
            dialogWindow.callBackParam = callBackParam;
            if (starCountDown)
            {
                dialogWindow.StartCountDown(countDownNum);
            }
        }
    }

    /// <summary>
    /// Holds the most recent one-button window so the overload below can set hideJoy on it.
    /// </summary>
    OneButtonCommonDialogWindow oneButtonDialogWindow;
    /// <summary>
    /// Takes an Action&lt;object&gt; with no bool, because the window has a single button; the text
    /// gets the same colour tag as the common dialog.
    /// </summary>
    public void openoOneButtonDialogWindow(Action<object> action, string txt, object callBackParam)
    {
        oneButtonDialogWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<OneButtonCommonDialogWindow>(HKUIDefine.WindowType.OneButtonCommonDialogWindow, false);
        if (oneButtonDialogWindow != null)
        {
            oneButtonDialogWindow.txt.text = "[B5C9E5]" + txt + "[-]";
            oneButtonDialogWindow.callback = action;
            oneButtonDialogWindow.callBackParam = callBackParam;
        }
    }

    public void openoOneButtonDialogWindow(Action<object> action, string txt, object callBackParam, bool isHideJoyPanel)
    {
        // Same pattern as the common dialog overload: open first, then set hideJoy on the stored
        // instance.
        openoOneButtonDialogWindow(action, txt, callBackParam);
        if (oneButtonDialogWindow != null)
        {
            oneButtonDialogWindow.hideJoy = isHideJoyPanel;
        }
    }

    /// <summary>
    /// Set only by the property below, which creates it on first access.
    /// </summary>
    HKItemOperationConfirmWindow itemOperationConfirmWindow;
    /// <summary>
    /// 物品操作弹窗
    /// </summary>
    public HKItemOperationConfirmWindow ItemOperationConfirmWindow
    {
        get
        {
            if (null == itemOperationConfirmWindow)
            {
                // Created on first use under the dialog root; kept and reused afterwards.
                GameObject obj = NGUITools.AddChild(UiDialogRootObj, Resources.Load<GameObject>("HKUI/Prefab/ItemOperation/ItemOperationConfirmWindow"));
                itemOperationConfirmWindow = obj.GetComponent<HKItemOperationConfirmWindow>();
            }
            return itemOperationConfirmWindow;
        }
    }

    /// <summary>
    /// Plays the reminder sound each time, even if the window is already showing.
    /// </summary>
    public void openItemOperationConfirmWindow(HKItemDataL _data)
    {
        HKAudio.Play("Sound_UI_Fx_Remind", 1f);
        // activeInHierarchy is also false when a parent is inactive; in that case SetActive(true)
        // turns on this object but it still stays hidden.
        if (!ItemOperationConfirmWindow.gameObject.activeInHierarchy)
        {
            ItemOperationConfirmWindow.gameObject.SetActive(true);
        }
        // SetData runs on every call, so a window that is already open has its contents replaced
        // by the new item.
        ItemOperationConfirmWindow.SetData(_data);
    }

    HKRecoverSPUI recoverSPUI;
    /// <summary>
    /// 恢复体力弹窗
    /// </summary>
    public HKRecoverSPUI RecoverSPUI
    {
        get
        {
            if (null == recoverSPUI)
            {
                // Uses the same lazy create-once pattern as the item window, with a different
                // prefab path.
                GameObject obj = NGUITools.AddChild(UiDialogRootObj, Resources.Load<GameObject>("HKUI/Prefab/MsgTips/RecoverSpUI"));
                recoverSPUI = obj.GetComponent<HKRecoverSPUI>();
            }
            return recoverSPUI;
        }
    }

    HKBuySpConfirmUI buySpConfirmUI;
    /// <summary>
    /// 购买体力确认界面
    /// </summary>
    public HKBuySpConfirmUI BuySpConfirmUI
    {
        get
        {
            if (null == buySpConfirmUI)
            {
                // Created under the same dialog root as the other lazy windows.
                GameObject obj = NGUITools.AddChild(UiDialogRootObj, Resources.Load<GameObject>("HKUI/Prefab/MsgTips/BuySpConfirmUI"));
                buySpConfirmUI = obj.GetComponent<HKBuySpConfirmUI>();
            }
            return buySpConfirmUI;
        }
    }

    HKRechargeConfirmUI rechaargeConfirmUI;
    /// <summary>
    /// 充值确认界面
    /// </summary>
    public HKRechargeConfirmUI RechaargeConfirmUI
    {
        get
        {
            if (null == rechaargeConfirmUI)
            {
                // Reached through the RechaargeConfirmUI property, which creates the window from
                // this prefab on first use.
                GameObject obj = NGUITools.AddChild(UiDialogRootObj, Resources.Load<GameObject>("HKUI/Prefab/MsgTips/RechargeConfirmUI"));
                rechaargeConfirmUI = obj.GetComponent<HKRechargeConfirmUI>();
            }
            return rechaargeConfirmUI;
        }
    }



    /// <summary>
    /// styleType is set before activation so the window sees it when enabled; callBack is set
    /// after.
    /// </summary>
    public void openRecoverSpUI(Action<int> callBack,HKBuySpConfirmUI.styleTypeDefine _styleType)
    {
        HKAudio.Play("Sound_UI_Fx_Remind", 1f);
        RecoverSPUI.styleType = _styleType;
        RecoverSPUI.gameObject.SetActive(true);
        RecoverSPUI.callBack = callBack;
    }

    /// <summary>
    /// Uses the same order as openRecoverSpUI: sound, then styleType, then activation, then
    /// callback.
    /// </summary>
    public void openBuySpConfirmUI(Action<int> callBack,HKBuySpConfirmUI.styleTypeDefine _styleType)
    {
        HKAudio.Play("Sound_UI_Fx_Remind", 1f);
        BuySpConfirmUI.styleType = _styleType;
        BuySpConfirmUI.gameObject.SetActive(true);
        BuySpConfirmUI.callBack = callBack;
    }
    public void closeBuySpConfirmUI()
    {
        // Checks the field, not the property, so closing never creates a window that was never
        // opened.
        if (null == buySpConfirmUI)
        {
            return;
        }
        // The field is known to be non-null here, so the property just returns it without creating
        // anything.
        BuySpConfirmUI.gameObject.SetActive(false);
    }
    
    public void closeRecoverSpUI()
    {
        if (null == recoverSPUI)
        {
            return;
        }
        // Only deactivates the window; it stays cached, so the next open reuses it.
        RecoverSPUI.gameObject.SetActive(false);
    }
    //关闭dialog弹出窗口
    public void closeDialogWindow()
    {
        // Unlike the lazily created windows, the common dialog is closed through the UI manager.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonDialogWindow, true);
    }


    /// <summary>
    /// Unlike the stamina windows, this sets no style and its callback takes a bool.
    /// </summary>
    public void openRechargeConfirmUI(Action<bool> callBack)
    {
        HKAudio.Play("Sound_UI_Fx_Remind", 1f);
        // The callback is assigned after activation, so anything the window runs as it becomes
        // active does not see the new callback yet.
        RechaargeConfirmUI.gameObject.SetActive(true);
        RechaargeConfirmUI.callBack = callBack;
    }
    
}
