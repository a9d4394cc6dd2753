/*
 * One tab of the gift package list. It holds its package row, shows its title and selected state,
 * and manages a "new" marker stored in PlayerPrefs. The key is "PackageModel" plus the hero's
 * LocalId plus the package id. ShowModelNewIcon shows the marker while that key is missing.
 * OnClick writes the key the first time the tab is clicked while a hero exists, which hides the
 * marker for good.
 */
using GameCore;
using UnityEngine;

public class HKUIXianshiLibaoTypeItem : MonoBehaviour
{

    public UISprite SpriteBg;

    public UISprite SpriteSelect;

    public UILabel LabelTitle;

    public UISprite typeIcon;

    ///     <summary>
    ///         代表了什么签
    ///     </summary>
    private table_time_limit_gift_package data;

    public HKNewModel newModel;
    public table_time_limit_gift_package Data
    {
        get
        {
            return this.data;
        }

        set
        {
            this.data = value;
        }
    }

    /// <summary>
    /// Signature of the tab-click callback; the tab passes itself.
    /// </summary>
    public delegate void MenuClick(HKUIXianshiLibaoTypeItem _rankTypeItem);

    public HKUIXianshiLibaoTypeItem.MenuClick m_click;


/// <summary>
/// 更改是否被选中
/// </summary>
/// <param name="_b"></param>
	public void ChangeSelected(bool _b)
    {

        // Background and selection sprites are always set opposite to each other.
        this.SpriteBg.gameObject.SetActive(!_b);

        this.SpriteSelect.gameObject.SetActive(_b);
    }
    /// <summary>
    /// 判断是否被选中
    /// </summary>
    /// <returns></returns>
    public bool IsSelected()
    {
        // Uses activeInHierarchy, so a tab whose own object or a parent is inactive reads as
        // unselected.
        return this.SpriteSelect.gameObject.activeInHierarchy;
    }


    public void SetData(table_time_limit_gift_package _info)
    {
        if (_info == null)
            return;
        this.Data = _info;

        // An empty name returns after Data is already replaced, so the label and marker keep
        // showing the previous package.
        if (string.IsNullOrEmpty(_info.name_i18n))
            return;

        this.LabelTitle.text = Data.name_i18n;


        this.ShowModelNewIcon();
    }
    /// <summary>
    /// 点击每个页签时触发
    /// </summary>
    public void OnClick()
    {
        if (m_click != null)
        {
            // The callback runs first; with no m_click set, the click plays no sound and leaves
            // the marker alone.
            m_click(this);
            HKAudio.Play("Sound_UI_Item_Selected");

            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero != null)
            {
                string heroId = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId;
                // Parts are joined without separators, so hero "A1" with id 7 gives
                // "PackageModelA17".
                if (!PlayerPrefs.HasKey("PackageModel" + heroId + data.id))
                {
                    PlayerPrefs.SetInt("PackageModel" + heroId + data.id, 1);
                    newModel.SetActive(false);
                }
            }
        }
    }

    public void ShowModelNewIcon()
    {
        if(null != this.newModel)
        {
            bool isNew = false;
            string heroId = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId;
            if (!PlayerPrefs.HasKey("PackageModel" + heroId + data.id))
            {
                isNew = true;
            }
            newModel.SetActive(isNew);
        }
    }
}
