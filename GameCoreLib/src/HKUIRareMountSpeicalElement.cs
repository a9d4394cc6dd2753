/*
 * Shows a mount skin's elemental bonus as an icon plus a coloured multi-line label. SetData hides
 * the whole object when the skin has no element. Otherwise it builds the label text in one
 * StringBuilder: the element name, then every positive bonus line, then the activation line. The
 * bonus and activation text are tinted by whether the player's stored star level for the skin type
 * reaches the skin's required star.
 */
using System.Text;
using UnityEngine;

public class HKUIRareMountSpeicalElement : MonoBehaviour
{
    public UISprite spriteIcon;
    public UILabel labelElement;


    public void SetData(table_zuoqi_skin _data)
    {
        var currElementType = (HKSpriteDefine.HKElementDefine) _data.element_type;

        // SetActive runs before the early return, so a skin with no element leaves this element
        // hidden rather than showing stale data.
        gameObject.SetActive(currElementType != HKSpriteDefine.HKElementDefine.None);
        if (currElementType == HKSpriteDefine.HKElementDefine.None)
        {
            return;
        }


        spriteIcon.spriteName = HKIconDefine.GetIconNameByElement(currElementType);

        var eleName = HKI18NDefine.ELEMENT_NAMES[currElementType];

        var isActivation = GetActivationType(_data);
        StringBuilder sb = new StringBuilder();
        sb.Append("Element: ");
        // Index {1}, the colour tag, is written before {0}, the name, and "[-]" closes that colour
        // again.
        sb.AppendFormat("{1}{0}[-]", eleName, HKUIDefine.ElementsFontColor[currElementType]);
        sb.Append("\n");

        // This colour tag is never closed, so it tints every bonus line and the activation line up
        // to the end of the text.
        sb.AppendFormat("[{0}]", isActivation ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_99ADE5);
        AddProperty(sb, _data.fire_add, "Fire DMG");
        AddProperty(sb, _data.fire_red, "Fire Res.");
        AddProperty(sb, _data.ice_add, "Ice DMG");
        AddProperty(sb, _data.ice_red, "Ice Res.");
        AddProperty(sb, _data.postion_add, "Poison DMG");
        AddProperty(sb, _data.postion_red, "Poison Res.");
        AddProperty(sb, _data.light_add, "Light DMG");
        AddProperty(sb, _data.light_red, "Light Res.");
        AddProperty(sb, _data.thunder_add, "Thunder DMG");
        AddProperty(sb, _data.thunder_red, "Thunder Res.");
        AddProperty(sb, _data.wind_add, "Wind DMG");
        AddProperty(sb, _data.wind_red, "Wind Res.");
        
        sb.AppendFormat("{0}-star Activate", _data.element_type_start);
        sb.Append("(");
        sb.Append(!isActivation ? "Unactivated" : "Activated");
        sb.Append(")");

        labelElement.text = sb.ToString();
    }

    /// <summary>
    /// Values of zero or below append nothing; for example fire_add 12 appends "Fire DMG:+12"
    /// followed by a newline.
    /// </summary>
    private void AddProperty(StringBuilder _sb, int _add, string _str)
    {
        if (_add > 0)
        {
            _sb.Append(_str);
            _sb.Append(":+");
            _sb.Append(_add);
            _sb.Append("\n");
        }
    }

    /// <summary>
    /// Returns true only when the data manager has an entry for the skin type and that entry's star
    /// is at least element_type_start. For example, stored 3 with required 3 gives true, stored 2
    /// gives false, and a missing entry gives false.
    /// </summary>
    private bool GetActivationType(table_zuoqi_skin _data)
    {
        if (!HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic.ContainsKey(_data.type))
        {
            return false;
        }
        
        if (HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic[_data.type].Data.star <
            _data.element_type_start)
        {
            return false;
        }

        return true;
    }
}
