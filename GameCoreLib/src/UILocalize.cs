/*
 * Puts a localized string onto the UIWidget on the same object: a label gets it as text and a
 * sprite gets it as a sprite name. Start marks the component as started and runs OnLocalize.
 * OnEnable re-runs OnLocalize only after that, so the first pass always waits for Start.
 * OnLocalize resolves key through Localization.Get and passes the result to the value setter,
 * which picks the target by widget type. Each method first checks its static XLua DelegateBridge,
 * and when one is set it forwards the call there instead of running its own body.
 */
using System;
using UnityEngine;
using XLua;

[AddComponentMenu("NGUI/UI/Localize")]
[ExecuteInEditMode]
[RequireComponent(typeof(UIWidget))]
public class UILocalize : MonoBehaviour
{
	/// <summary>
	/// Lookup key. When it is empty at localize time it is filled from the label's current text, so
	/// a label whose text is its own key localizes itself.
	/// </summary>
	public string key;
    
    private static XLua.DelegateBridge _c__Hotfix0_ctor;
    private static XLua.DelegateBridge __Hotfix0_set_value;
    private static XLua.DelegateBridge __Hotfix0_OnEnable;
    private static XLua.DelegateBridge __Hotfix0_Start;
    private static XLua.DelegateBridge __Hotfix0_OnLocalize;

    
    public UILocalize()
    {
        XLua.DelegateBridge _c__Hotfix0_ctor = UILocalize._c__Hotfix0_ctor;
        if (_c__Hotfix0_ctor == null)
            return;
        _c__Hotfix0_ctor.__Gen_Delegate_Imp50((object) this);
    }

    public string value
    {
        set
        {
            DelegateBridge hotfix = __Hotfix0_set_value;
            if (hotfix != null)
            {
                hotfix.__Gen_Delegate_Imp191((object) this, value);
            }
            else
            {
                // A null or empty value leaves the widget unchanged.
                if (string.IsNullOrEmpty(value))
                    return;
                UIWidget component = this.GetComponent<UIWidget>();
                UILabel uiLabel = component as UILabel;
                UISprite uiSprite = component as UISprite;
                if ((UnityEngine.Object) uiLabel != (UnityEngine.Object) null)
                {
                    UIInput uiInput = NGUITools.FindInParents<UIInput>(uiLabel.gameObject);
                    // A label that serves as a parent input's own label gets the string as the
                    // input's defaultText instead of its text.
                    if ((UnityEngine.Object) uiInput != (UnityEngine.Object) null && (UnityEngine.Object) uiInput.label == (UnityEngine.Object) uiLabel)
                        uiInput.defaultText = value;
                    else
                        uiLabel.text = value;
                }
                else
                {
                    if (!((UnityEngine.Object) uiSprite != (UnityEngine.Object) null))
                        return;
                    UIButton uiButton = NGUITools.FindInParents<UIButton>(uiSprite.gameObject);
                    // When a parent button tweens this sprite, its normalSprite is updated too, so
                    // the button's normal state also uses the new sprite.
                    if ((UnityEngine.Object) uiButton != (UnityEngine.Object) null && (UnityEngine.Object) uiButton.tweenTarget == (UnityEngine.Object) uiSprite.gameObject)
                        uiButton.normalSprite = value;
                    uiSprite.spriteName = value;
                    uiSprite.MakePixelPerfect();
                }
            }
        }
    }

    private void OnEnable()
    {
        DelegateBridge hotfix = __Hotfix0_OnEnable;
        if (hotfix != null)
            hotfix.__Gen_Delegate_Imp50((object) this);
        else if (this.mStarted)
            this.OnLocalize();
    }

    /// <summary>
    /// Set only by Start. It keeps OnEnable from localizing before Start's first pass.
    /// </summary>
    private bool mStarted;

    private void Start()
    {
        DelegateBridge hotfix = __Hotfix0_Start;
        if (hotfix != null)
        {
            hotfix.__Gen_Delegate_Imp50((object) this);
        }
        else
        {
            this.mStarted = true;
            this.OnLocalize();
        }
    }

    private void OnLocalize()
    {
        DelegateBridge hotfix = __Hotfix0_OnLocalize;
        if (hotfix != null)
        {
            hotfix.__Gen_Delegate_Imp50((object) this);
        }
        else
        {
            // For example, a label with no key whose text is "Exit" takes "Exit" as its key and
            // keeps it for later calls.
            if (string.IsNullOrEmpty(this.key))
            {
                UILabel component = this.GetComponent<UILabel>();
                if ((UnityEngine.Object) component != (UnityEngine.Object) null)
                    this.key = component.text;
            }
            if (string.IsNullOrEmpty(this.key))
                return;
            this.value = Localization.Get(this.key);
        }
    }
}
