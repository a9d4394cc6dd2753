/*
 * Plays a timed kill announcement in stages. First the killer and victim names show for 2.8 s,
 * then the kill-count tip for 1.5 s. Only when the manager reports the last living hero does a
 * king banner follow for 3.5 s. The manager's isShowHuntKillTipsWin flag is true while a sequence
 * runs and is cleared at its end or by CloseAll. Each new SetData cancels the previous sequence's
 * timers and restarts the label fades, so announcements never overlap.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKHuntKillTips : MonoBehaviour
{
	public GameObject killMsgTipsObj;
	public UILabel labelKillName;
	public UILabel labelDeadName;
	public GameObject killNumTipsObj;
	public UILabel labelKillName1;
	public UILabel labelKillNumTip;
	public GameObject killKingTipsObj;
	public UILabel labelKillKingTip;
	private AudioObject currKillAudio;
	private AudioObject currBGAudio;
	private List<TweenAlpha> tweenAlphaList = new List<TweenAlpha>();
	private vp_Timer.Handle currVpTimeHandle;
	private vp_Timer.Handle currVpTimeHandle1;
	private vp_Timer.Handle currVpTimeHandle2;

	public void SetData(string _killName, string _deadName, string _killNumTip, string _killNumAudio)
	{
		// An empty kill-count tip means there is nothing to announce, and the current sequence is
		// left running.
		if (_killNumTip.Length == 0)
		{
			return;
		}
		// Cancels the running sequence's timers before new handles replace them.
		this.CloseAll();
		HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().isShowHuntKillTipsWin = true;
		this.ResetTweenAlpha();
		this.labelKillName.text = _killName;
		this.labelKillName1.text = _killName;
		this.labelDeadName.text = _deadName;
		this.labelKillNumTip.text = _killNumTip;
		this.killMsgTipsObj.gameObject.SetActive(true);
		this.PlayAudio("Sound_at_UI_KillName", string.Empty);
		// Each run gets fresh handles, so CloseAll can cancel whichever of the nested timers is
		// still pending.
		this.currVpTimeHandle = new vp_Timer.Handle();
		this.currVpTimeHandle1 = new vp_Timer.Handle();
		this.currVpTimeHandle2 = new vp_Timer.Handle();
		vp_Timer.In(2.8f, delegate()
		{
			this.killMsgTipsObj.gameObject.SetActive(false);
			this.killNumTipsObj.gameObject.SetActive(true);
			this.PlayAudio(_killNumAudio, "Sound_at_UI_Killaudio");
			vp_Timer.In(1.5f, delegate()
			{
				this.killNumTipsObj.gameObject.SetActive(false);
				bool isLastAless = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().IsLastAliveHero();
				if (isLastAless)
				{
					this.killKingTipsObj.gameObject.SetActive(true);
					this.PlayAudio("Sound_at_UI_HunterKing", "Sound_Kill_Hunter");
				}
				// Without a king banner the final step runs at once (0 s); with it, after 3.5 s,
				// so a full run lasts 2.8 + 1.5 + 3.5 = 7.8 s.
				vp_Timer.In((!isLastAless) ? 0f : 3.5f, delegate()
				{
					this.killKingTipsObj.gameObject.SetActive(false);
					HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().CloseKillTipsWinExecute();
					HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().isShowHuntKillTipsWin = false;
				}, this.currVpTimeHandle2);
			}, this.currVpTimeHandle1);
		}, this.currVpTimeHandle);
	}

	public void CloseAll()
	{
		HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().isShowHuntKillTipsWin = false;
		if (this.currVpTimeHandle != null)
		{
			this.currVpTimeHandle.Cancel();
		}
		if (this.currVpTimeHandle1 != null)
		{
			this.currVpTimeHandle1.Cancel();
		}
		if (this.currVpTimeHandle2 != null)
		{
			this.currVpTimeHandle2.Cancel();
		}
		this.killMsgTipsObj.gameObject.SetActive(false);
		this.killNumTipsObj.gameObject.SetActive(false);
		this.killKingTipsObj.gameObject.SetActive(false);
	}

	public void ResetTweenAlpha()
	{
		// The fade components are looked up once and cached; later calls only re-enable and rewind
		// them.
		if (this.tweenAlphaList.Count == 0)
		{
			this.tweenAlphaList.Add(this.labelKillName.GetComponent<TweenAlpha>());
			this.tweenAlphaList.Add(this.labelKillName1.GetComponent<TweenAlpha>());
			this.tweenAlphaList.Add(this.labelDeadName.GetComponent<TweenAlpha>());
			this.tweenAlphaList.Add(this.labelKillNumTip.GetComponent<TweenAlpha>());
			this.tweenAlphaList.Add(this.labelKillKingTip.GetComponent<TweenAlpha>());
		}
		for (int i = 0; i < this.tweenAlphaList.Count; i++)
		{
			TweenAlpha tweenAlpha = this.tweenAlphaList[i];
			tweenAlpha.enabled = true;
			tweenAlpha.ResetToBeginning();
		}
	}

	private void PlayAudio(string _killAudio, string _showAudioBG = "")
	{
		// Stops both the previous effect and background sound, so at most one of each plays.
		if (null != this.currKillAudio && this.currKillAudio.subItem != null)
		{
			this.currKillAudio.Stop();
		}
		if (null != this.currBGAudio && this.currBGAudio.subItem != null)
		{
			this.currBGAudio.Stop();
		}
		// The background sound is optional; the default empty string skips it.
		if (_showAudioBG.Length > 0)
		{
			this.currBGAudio = HKAudio.Play(_showAudioBG, 1f);
		}
		this.currKillAudio = HKAudio.Play(_killAudio, 1f);
	}
}
