using UnityEngine;

/// <summary>
/// A button of the city menu for one module: its name and tip labels, a red dot, the mark of a
/// newly opened module and the open effect. A click is handed to onMenuBtnClick.
/// </summary>
public class HKMenuButtonControl : MonoBehaviour
{
    public delegate void OnMenuBtnClickDelegate(HKMenuButtonControl _button);

    public delegate void OnTimeOutDelegate(HKMenuButtonControl _button);

    public HKModuleDefine.moduleType moduleType;
    public UILabel nameLabel;
    public UILabel otherTipsLabel;
    public UILabel validityLabel;
    public ParticleSystem roundPar;
    public GameObject tipObj;
    public GameObject newIconObj;
    public GameObject effectObj;

    public OnMenuBtnClickDelegate onMenuBtnClick;

    /// <summary>
    /// Whether the button's module is open (as SetMenuState last set it).
    /// </summary>
    public bool isOpen;

    /// <summary>
    /// Whether the red dot shows.
    /// </summary>
    public bool showTip;

    private bool clickWired;

    /// <summary>
    /// Wires the click once.
    /// </summary>
    public void Init()
    {
        if (!clickWired)
        {
            UIEventListener.Get(gameObject).onClick += OnButtonClick;
            clickWired = true;
        }
    }

    /// <summary>
    /// Wires the click again from nothing, so earlier click handlers on the object are dropped.
    /// </summary>
    public void InitClick()
    {
        UIEventListener.Get(gameObject).onClick = OnButtonClick;
        clickWired = true;
    }

    /// <summary>
    /// Shows the button while its module is open and hides it while closed; _playEffect shows the
    /// open effect on it.
    /// </summary>
    public void SetMenuState(bool _isOpen, bool _playEffect = false)
    {
        isOpen = _isOpen;
        gameObject.SetActive(_isOpen);
        if (_playEffect)
        {
            SetEffectProgress(_isOpen);
        }
    }

    public void ShowTip(bool _show)
    {
        showTip = _show;
        if (null != tipObj)
        {
            tipObj.SetActive(_show);
        }
    }

    /// <summary>
    /// Shows the open effect while the module is open.
    /// </summary>
    public void SetEffectProgress(bool _isOpen)
    {
        if (null != effectObj)
        {
            effectObj.SetActive(_isOpen);
        }
    }

    /// <summary>
    /// Marks an open module whose opening the menu has not shown yet.
    /// </summary>
    public void SetModelNewIcon(bool _isOpen)
    {
        if (null != newIconObj)
        {
            newIconObj.SetActive(_isOpen && HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().waitShowEffectList.Contains(moduleType));
        }
    }

    // Not named OnClick: the click message itself would call it too, and the module would open twice.
    private void OnButtonClick(GameObject _go)
    {
        if (null != onMenuBtnClick)
        {
            onMenuBtnClick(this);
        }
    }
}
