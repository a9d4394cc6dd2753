/*
 * Shows one inlay slot from a table_wing_inaly row. SetData puts it in one of three states:
 * locked, open but empty (FuwenId is -1), or open and filled. It then sets the tip label to match
 * that state. OnClick hands the item to whatever handler is stored in mClick.
 */
using UnityEngine;

public class HKUIFuwenItem : MonoBehaviour
{
	public delegate void EventClick_HoleItem(HKUIFuwenItem _fuwenItem);

	public UISprite lockSprite;

	public UISprite plusSprite;

	public UISprite fuwenIcon;

	public UILabel tipLabel;

	public UISprite selectBg;

	[HideInInspector]
	public table_wing_inaly inalyData;

	public EventClick_HoleItem mClick;

	public void SetData(table_wing_inaly _data)
	{
		if (_data == null)
		{
			return;
		}
		// Stored before the branches because the empty-slot tip reads rune_type back from this
		// field rather than from _data.
		inalyData = _data;
		lockSprite.gameObject.SetActive(!_data.IsOpen);
		plusSprite.gameObject.SetActive(_data.IsOpen && _data.FuwenId == -1);
		fuwenIcon.gameObject.SetActive(_data.IsOpen && _data.FuwenId != -1);
		// Every refresh clears the selection highlight, so a caller that wants a slot selected
		// must call SetSelectState(true) after SetData.
		SetSelectState(false);
		if (_data.IsOpen && _data.FuwenId != -1)
		{
			table_item_model itemDataById = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_data.FuwenId);
			if (itemDataById != null)
			{
				HKIconManager.SetImage(fuwenIcon, HKAtlasDefine.ITEM_ICON_N, itemDataById.icon, false);
			}
		}
		// The empty open slot returns early without activating tipLabel, so it stays in whatever
		// active state it had before; the locked and filled cases below switch it on explicitly.
		if (_data.IsOpen && _data.FuwenId == -1)
		{
			tipLabel.text = string.Format(HKI18NDefine.wingInalyFuwenType, HKSingletonMonoBehaviour<HKWingInalyDataManager>.GetInstance().GetInalyTypeNameByType(inalyData.rune_type));
			return;
		}
		tipLabel.gameObject.SetActive(value: true);
		if (!_data.IsOpen)
		{
			tipLabel.text = HKSingletonMonoBehaviour<HKWingInalyDataManager>.GetInstance().GetNoOpenTips(_data);
		}
		else if (_data.IsOpen && _data.FuwenId != -1)
		{
			table_item_model itemDataById2 = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_data.FuwenId);
			if (itemDataById2 != null)
			{
				// If the item id has no model entry, nothing is assigned and the label keeps its
				// previous text.
				tipLabel.text = $"[99ADE5]{HKSingletonMonoBehaviour<HKWingInalyDataManager>.GetInstance().GetInalyTypeDesByType(inalyData.rune_type)} {HKSingletonMonoBehaviour<HKWingInalyDataManager>.GetInstance().GetInalyDataByModelData(itemDataById2)}%[-]";
			}
		}
	}

	public void SetSelectState(bool _isSelect)
	{
		selectBg.gameObject.SetActive(_isSelect);
	}

	public void OnClick()
	{
		if (mClick != null)
		{
			mClick(this);
		}
		HKDebug.Log("zj fuwenItem click ", "g", "HKDEBUG");
	}
}
