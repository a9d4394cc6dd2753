/*
 * Opens the description tip for descId on click, passing both window callbacks.
 */
using UnityEngine;

public class HKShowDescButton : MonoBehaviour
{
	public int descId = -1; // 介绍文字id
	
	public EventDelegate openWinAction;
	public EventDelegate closeWinAction;
	
	private void OnClick()
	{
		CommonTools.OpenDescTipWindow(descId, openWinAction, closeWinAction);
	}
}
