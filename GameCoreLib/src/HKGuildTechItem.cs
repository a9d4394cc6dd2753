/*
 * One guild-tech entry. SetData reads the tech's table row for the current level and for the next
 * level. It shows the name, the icon, the level against the guild's cap, and the bonus text for
 * both levels. GetAttrStr returns an empty string for a null row, which leaves that label blank.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKGuildTechItem : MonoBehaviour
{
    public UILabel title_label;
    public UISprite icon_sprite;
    public UILabel level_label;
    public UILabel attr_now_label;
    public UILabel attr_next_label;
    public UISprite selected_sprite;

    public delegate void OnItemClickDelegate(HKGuildTechItem _item);

    public OnItemClickDelegate OnItemClick;

    /// <summary>
    /// Row for the level currently shown; the owning window reads keji_id and guild_fund from it.
    /// </summary>
    public table_guild_keji model_data;

    void OnClick()
    {
        if (OnItemClick != null)
        {
            OnItemClick(this);
        }
    }

    public void SetData(int _tech_id, int tech_lv)
    {
        var gdata = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().CurrTableGuildUp;
        level_label.text = string.Format("Current level: {0}/{1}", tech_lv, gdata.guild_keji_level_max);
        model_data = DataBaseManager<HKGuildTechManager, table_guild_keji>.GetInstance().GetData(_tech_id, tech_lv);
        HKIconManager.SetImage(icon_sprite, HKAtlasDefine.Guild_ICON_N, model_data.keji_icon);
        title_label.text = model_data.keji_name_i18n;
        attr_now_label.text = GetAttrStr(model_data);
        // The prefix is added only when there is bonus text, so a level with no bonuses stays
        // blank.
        if(!string.IsNullOrEmpty(attr_now_label.text))
        {
            attr_now_label.text = "Current: " + attr_now_label.text;
        }

        var model = DataBaseManager<HKGuildTechManager, table_guild_keji>.GetInstance().GetData(_tech_id, tech_lv + 1);
        attr_next_label.text = GetAttrStr(model);
        if(!string.IsNullOrEmpty(attr_next_label.text))
        {
            attr_next_label.text = "Next level:" + attr_next_label.text;
        }
    }

    string GetAttrStr(table_guild_keji _model)
    {
        if(_model == null)
        {
            return string.Empty;
        }
        string attr_str = string.Empty;
        List<HKProperty> attr_list = _model.baseProperty;
        for(int i = 0; i < attr_list.Count; i++)
        {
            var pt = attr_list[i];
            if(pt != null)
            {
                var _pt = HKSpritePropertyDefine.GetPropertyType(pt.propertyKey);
                // Entries are joined with no separator. Two properties with values 10 and 5 give
                // "{name}+10{name}+5".
                attr_str += string.Format("{0}+{1}", _pt.keyname, pt.strValue);
            }
        }
        return attr_str;
    }

    public void SetSelectState(bool _selected)
    {
        if (selected_sprite != null)
        {
            selected_sprite.gameObject.SetActive(_selected);
        }
    }
}
