/*
 * Shows one extra-property tier: a title with the tier level and two property lines. Both lines
 * take one colour once the wing level reaches the tier and the other colour below it; null tier
 * data changes nothing.
 */
using System;
using UnityEngine;

public class HKUIWingPropertyItem : MonoBehaviour
{
    public UILabel levelTitle;

    public UILabel propertyLabel;

    public UILabel propertyLabel2;

    public void SetData(int _wingLevel, HKWingExtraProProperty _extraProPercent)
    {
        if (_extraProPercent != null)
        {
            this.levelTitle.text = string.Format(HKI18NDefine.XLevelActive, _extraProPercent.Level);
            string text = "[4a5c87]{0}[-]";
            if (_wingLevel >= _extraProPercent.Level)
            {
                text = "[1ecd9b]{0}[-]";
            }

            // Splits ProStr on spaces, and each line takes two words. "A +5 B +3" gives "A +5" and
            // "B +3"; words after the fourth are dropped.
            string[] array = _extraProPercent.ProStr.Split(new char[]
            {
                ' '
            });
            string arg = array[0] + " " + array[1];
            string arg2 = array[2] + " " + array[3];
            this.propertyLabel.text = string.Format(text, arg);
            this.propertyLabel2.text = string.Format(text, arg2);
        }
    }
}
