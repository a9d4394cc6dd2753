/*
 * Row widget showing a key label, a value label, an optional icon and a progress slider, where
 * every setter skips parts that are not assigned. The three-argument SetData looks the icon up
 * across several atlases at once, and ShowIntoPar plays an entry particle with a sound after a
 * delay.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class HKUIKeyValueUnit : MonoBehaviour
{
    public UILabel Key;
    public UILabel Value;
    public UISprite Icon;
    public UISlider Proc;

    public ParticleSystem intoPar;

    public void SetProc(float _proc)
    {
        if (Proc != null)
        {
            Proc.value = _proc;
        }
    }

    public void SetData(string _key, string _value)
    {
        if (Key != null)
        {
            Key.text = _key;
        }
        if (Value != null)
        {
            Value.text = _value;
        }
    }

    public void SetValue(string _value)
    {
        if (Value != null)
        {
            Value.text = _value;
        }
    }

    public void SetData(string _key, string _value, string _icon)
    {
        if (Key != null)
        {
            Key.text = _key;
        }
        if (Value != null)
        {
            Value.text = _value;
        }
        if (Icon != null)
        {
            // Builds one search list in order: all item atlases, the first mercenary atlas, then
            // the common, skill and title atlases.
            var list = new List<string>();
            list.AddRange(HKAtlasDefine.ITEM_ICON_N);
            list.Add(HKAtlasDefine.MERCEN_ICON_N[0]);
            list.AddRange(HKAtlasDefine.COMMON_ICON_N);
            list.AddRange(HKAtlasDefine.SKILL_ICON_New);
            list.AddRange(HKAtlasDefine.Title_ICON_N);
            HKIconManager.SetImage(Icon, list.ToArray(), _icon, false);
        }
    }

    public void SetIconColor(Color _color)
    {
        if (Icon != null)
        {
            Icon.color = _color;
        }
    }

    public void ShowIntoPar(float _delayTime)
    {
        if (intoPar != null)
        {
            // vp_Timer runs this once after _delayTime seconds; with no intoPar nothing is
            // scheduled and no sound plays.
            vp_Timer.In(_delayTime, ()=>
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(intoPar, false, false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(intoPar, true, false);
                
                
                HKAudio.Play("Sound_UI_Item_Punch", 1f);
            });
        }
    }
}
