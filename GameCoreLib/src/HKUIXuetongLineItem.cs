/*
 * Two small list widgets. A line item shows or hides a selection sprite and keeps a matching flag.
 * A property item shows one lineage level entry: a level title and an effect description, colored
 * by whether the player has reached that level.
 */
using UnityEngine;

public class HKUIXuetongLineItem : MonoBehaviour
{
    public UISprite selectedLine;

    public bool IsSelected;

    /// <summary>
    /// Keeps IsSelected equal to the highlight's visibility, so callers can read the state without
    /// checking the sprite.
    /// </summary>
    public void SetSelectedState(bool _isTrue)
    {
        this.selectedLine.gameObject.SetActive(_isTrue);
        this.IsSelected = _isTrue;
    }
}

/// <summary>
/// 传承属性介绍条目
/// </summary>
public class HKUIXuetongPropertyItem : MonoBehaviour
{
    public UILabel levelTitle;
    public UILabel propertyLabel;

    public void SetData(table_blood_lineage _data)
    {
        if (_data != null)
        {
            this.levelTitle.text = string.Format(HKI18NDefine.XuetongJihuo, _data.b_level, _data.b_level_max);
            // The current level comes from the data manager by type and index, not from the row,
            // because the row describes a target level.
            int _currLevel = HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().GetCurrLevelByIndex(_data.b_type, _data.b_index);
            // The description gets the first color tag only when the entry is reached and the
            // current level is at least this row's level. For example, a current level of 5
            // against a row with b_level 6 gets the second tag.
            if (_data.IsReach && _currLevel >= _data.b_level)
            {
                this.propertyLabel.text = string.Format("[1ecd9b]{0}[-]", _data.talent_effect_desc_i18n);
            }
            else
            {
                this.propertyLabel.text = string.Format("[4a5c87]{0}[-]", _data.talent_effect_desc_i18n);
            }
        }
    }
}
