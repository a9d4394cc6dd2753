/*
 * HKUIPowerUnit pairs a display name with a sprite name; UpdateInfo copies both onto the icon and
 * name label and sets the slider to _value, skipping unassigned widgets.
 */
using GameCoreLib;
using DG.Tweening;
using UnityEngine;
using XLua;

public class HKUIPowerUnit
{
    public string  Name;
    public string  Icon;

    public HKUIPowerUnit(string _name, string _icon)
    {
        Name = _name;
        Icon = _icon;
    }
}

public class HKUIPowerItem : MonoBehaviour
{
    public UISprite IconUiSprite;
    public UILabel  NameUiLabel;
    /// <summary>
    /// Despite its name, this is a slider, not a label.
    /// </summary>
    public UISlider  ValueUiLabel;

    public void UpdateInfo(HKUIPowerUnit _unit, float _value)
    {
        if (IconUiSprite != null)
        {
            IconUiSprite.spriteName = _unit.Icon;
        }

        if (NameUiLabel != null)
        {
            NameUiLabel.text = _unit.Name;
        }

        if (ValueUiLabel != null)
        {
            ValueUiLabel.value = _value;
        }
    }
}
