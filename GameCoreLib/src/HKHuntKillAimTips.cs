/*
 * Shows a venue-and-target banner during hunt-kill, then hides it after five seconds. The venue
 * and target text depend on whether the player is in the MiShi variant and whether the manager
 * reports room A.
 */
using UnityEngine;

public class HKHuntKillAimTips : MonoBehaviour
{
	public UILabel labelAim;

	public void SetData()
	{
		if (!CommonTools.IsInHuntKill())
		{
			return;
		}
		base.gameObject.SetActive(true);
		string text = string.Empty;
		string text2 = string.Empty;
		if (CommonTools.IsInHuntKillMiShi())
		{
			text = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().GetSceneLieShaMiShiName();
			text2 = ", enter God Brawl";
		}
		else
		{
			text = "God Brawl";
			text2 = ", become the King of Brawl";
		}
		// Room A has a fixed target, so text2 is used only in the other branch.
		if (HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().IsInHuntKillRoomA())
		{
			this.labelAim.text = string.Format("[7eadb8]Venue: [c7e8ef]{0}[-]\nTarget:[c7e8ef]Defeat the keeper, enter God Brawl", text);
		}
		else
		{
			this.labelAim.text = string.Format("[7eadb8]Venue: [c7e8ef]{0}[-]\nTarget: [c7e8ef]Kill all{1}", text, text2);
		}
		// Close hides the banner only while the UI manager still finds the room window.
		vp_Timer.In(5f, delegate()
		{
			this.Close();
		}, null);
	}

	public void Close()
	{
		GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.HuntKillRoomWindow, false);
		if (null != window)
		{
			base.gameObject.SetActive(false);
		}
	}
}
