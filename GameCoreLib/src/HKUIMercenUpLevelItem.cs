/*
 * Shows one upgrade material entry, either a mercenary or an item, with its icon, quality frame, a
 * colored name with a level, and the experience it adds. SetData picks the filling by the model's
 * type and always clears the selection, and the owner handles clicks through the OnItemClick
 * delegate. Selection is kept only as the alpha of spriteSelect, which GetSelectState reads back.
 */
using UnityEngine;

public class HKUIMercenUpLevelItem : MonoBehaviour
{
	public delegate void OnItemClickDelegate(HKUIMercenUpLevelItem _item);

	public UISprite spriteIcon;

	public UISprite spriteGrade;

	public UISprite spriteGradeIcon;

	public UILabel labelName;

	public UILabel labelLv;

	public UILabel labelExp;

	public UISprite spriteSelect;

	private HKMercenAndItemModel currData;

	public HKUIMercenUpLevelItem.OnItemClickDelegate OnItemClick;

	public void SetData(HKMercenAndItemModel _data)
	{
		this.currData = _data;
		// The grade icon is shown only for mercenaries; a type that is neither mercenary nor item
		// leaves the icon and name from earlier data.
		this.spriteGradeIcon.gameObject.SetActive(_data.type == HKMercenAndItemModel.recruityType.mercen);
		this.labelExp.text = "+" + _data.addExp;
		if (_data.type == HKMercenAndItemModel.recruityType.mercen)
		{
			this.SetMercenData(_data.mercenBaseData);
		}
		else if (_data.type == HKMercenAndItemModel.recruityType.item)
		{
			this.SetItemData(_data.itemId);
		}
		this.ChangeSelect(false);
	}

	private void SetItemData(int _itemId)
	{
		table_item_model itemDataById = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_itemId);
		this.SetItemData(itemDataById);
	}

	private void SetItemData(table_item_model _itemData)
	{
		HKIconManager.SetImage(this.spriteIcon, HKAtlasDefine.ITEM_ICON_N, _itemData.icon, false);
		HKIconManager.SetImage(this.spriteGrade, HKAtlasDefine.ITEM_ICON_N, HKItemDefine.GetQualityImage(_itemData.grade), false);
		// Items show their grade_limit after "Lv.", while mercenaries show their current level.
		this.labelName.text = string.Format("[{0}]{1}[-]    [B5C9E5]Lv.{2}[-]", new object[]
		{
			HKItemDefine.GetQualityColorHex(_itemData.grade),
			_itemData.name_i18n,
			_itemData.grade_limit
		});
		this.labelLv.text = string.Empty;
	}

	private void SetMercenData(HKMercenBaseData _mercenData)
	{
		table_mercen_model model = _mercenData.model;
		HKIconManager.SetImage(this.spriteIcon, HKAtlasDefine.MERCEN_ICON_N, model.icon, false);
		HKIconManager.SetImage(this.spriteGrade, HKAtlasDefine.MERCEN_ICON_N, HKItemDefine.GetQualityImage((byte)model.grade), false);
		HKIconManager.SetImage(this.spriteGradeIcon, HKAtlasDefine.MERCEN_ICON_N, HKItemDefine.GetMercenGradeIcon((byte)model.grade), false);
		this.labelName.text = string.Format("[{0}]{1}[-]    [B5C9E5]Lv.{2}[-]", new object[]
		{
			HKItemDefine.GetQualityColorHex(model.grade),
			model.mercen_name_i18n,
			_mercenData.level
		});
		this.labelLv.text = string.Empty;
	}

	public void ChangeSelect(bool _selected)
	{
		this.spriteSelect.alpha = (float)((!_selected) ? 0 : 1);
	}

	/// <summary>
	/// True only when ChangeSelect(true) has set the alpha to exactly 1.
	/// </summary>
	public bool GetSelectState()
	{
		return this.spriteSelect.alpha == 1f;
	}

	public HKMercenAndItemModel GetCurrData()
	{
		return this.currData;
	}

	/// <summary>
	/// Forwards the click to the owner's handler if one is set; with no handler the click is
	/// ignored.
	/// </summary>
	private void OnClick()
	{
		if (this.OnItemClick != null)
		{
			this.OnItemClick(this);
		}
	}
}
