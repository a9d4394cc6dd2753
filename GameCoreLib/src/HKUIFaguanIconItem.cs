/*
 * Shows one table_beretta_model as a clickable icon: SetData stores the row, sets the icon, grade
 * text and lock overlay and clears the highlight, while OnClick passes this item to the mClick
 * callback.
 */
using UnityEngine;

public class HKUIFaguanIconItem : MonoBehaviour {

	public delegate void EventClick_FaguanIcon (HKUIFaguanIconItem _item);

	public UISprite selectBg;
	public UISprite iconSprite;
	public UILabel stageLabel;
	public GameObject grayGo;

	public EventClick_FaguanIcon mClick;

	[HideInInspector]
	public table_beretta_model Data;


	public void SetData (table_beretta_model _data)
	{
		// Null input keeps the previous data and visuals.
		if (_data == null) {
			return;
		}
		Data = _data;
		HKIconManager.SetImage (iconSprite, HKAtlasDefine.ITEM_ICON_N, _data.icon, false);
		grayGo.SetActive (!_data.IsUnLock);
		stageLabel.text = string.Format ("{0}{1}", _data.step, "Grade");
		SetSelected (false);
	}

	public void SetSelected (bool _isSelect)
	{
		selectBg.gameObject.SetActive (_isSelect);
	}

	public void OnClick ()
	{
		if (mClick != null) {
			mClick (this);
			// The sound plays only when a callback is set, after it returns.
			HKAudio.Play ("Sound_UI_Item_Selected", 1f);
		}
	}
}
