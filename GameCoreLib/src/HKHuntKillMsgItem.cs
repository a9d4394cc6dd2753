/*
 * Copies a kill message's killer and victim names into the two labels; a null model throws here.
 */
using UnityEngine;

public class HKHuntKillMsgItem : MonoBehaviour
{
	public UILabel labelKillName;
	public UILabel labelDeadName;

	public void SetData(HuntKillMsgItemModel _model)
	{
		this.labelKillName.text = _model.killName;
		this.labelDeadName.text = _model.deadName;
	}
}
