/*
 * Displays one date entry of the fight record list and recolors its text for the selected or
 * unselected state.
 */
using UnityEngine;

public class HKHuntKillRecordDateItem : MonoBehaviour
{
	public UILabel labelDate;
	public int id;
	private HKHuntKillRecordDateItemModel currModel;

	public void SetData(HKHuntKillRecordDateItemModel _model)
	{
		// Stored even when null, so SetDateLabel does nothing until a real model arrives, and id
		// keeps its old value.
		currModel = _model;
		if (_model == null)
		{
			return;
		}
		this.id = _model.id;
		SetDateLabel(false);
	}

	public void SetDateLabel(bool isSelected)
	{
		if (currModel == null)
		{
			return;
		}
		// NGUI color markup where {1} is the color and {0} the date; isSelected only picks which
		// color wraps the text.
		labelDate.text = string.Format("[{1}]{0}[-]", currModel.dateStr, isSelected ? "2fdcd6" : "c7e8ef");
	}
}
