/*
 * A selectable ranking-category tab. SetData stores a table_ranks_info row and shows its localized
 * title and icon, ChangeSelected swaps the background sprite for the selection sprite, and OnClick
 * passes the tab to the m_click handler.
 */
using DataContract;
using UnityEngine;

public class HKUIRankTypeItem : MonoBehaviour
{
	public UISprite SpriteBg;

	public UISprite SpriteSelect;

	[MultiLanguage(MultiLanguageTransType.RankTitle)]
	public UILabel LabelTitle;

	public UISprite typeIcon;

	private table_ranks_info data;

	public HKUIRankTypeItem.MenuClick m_click;

	public table_ranks_info Data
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

	public void ChangeSelected(bool _b)
	{
		this.SpriteBg.gameObject.SetActive(!_b);
		this.SpriteSelect.gameObject.SetActive(_b);
	}

	public void SetData(table_ranks_info _info)
	{
		this.Data = _info;
		// A row with an empty name is still stored in Data, but the title and icon are left
		// unchanged.
		if (string.IsNullOrEmpty(_info.rank_name_i18n))
		{
			return;
		}
		this.LabelTitle.text = this.Data.rank_name_i18n;
		HKIconManager.SetImage(this.typeIcon, HKAtlasDefine.CITY_ICON_N, this.Data.icon, false);
	}

	public void OnClick()
	{
		// The selection sound plays only when a handler is attached.
		if (this.m_click != null)
		{
			this.m_click(this);
			HKAudio.Play("Sound_UI_Item_Selected", 1f);
		}
	}

	public delegate void MenuClick(HKUIRankTypeItem _rankTypeItem);
}
