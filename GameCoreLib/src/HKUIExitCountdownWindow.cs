/*
 * Counts down from a game parameter once per second, showing the remaining seconds; at zero it
 * reconnects to the home server from a cross-server scene or otherwise broadcasts an immediate
 * scene leave, and opening clears the hero's AI when auto mode is set.
 */
using GameCoreLib;
using XLua;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ExitCountdownWindow, LayerType = WindowLayerType.Tips)]
public class HKUIExitCountdownWindow : HKUIWindowBase
{
	public UILabel labelTime;
	public UIButton btnClose;

	/// <summary>
	/// Overwritten from HKGameParam.time_countdown_return on each open.
	/// </summary>
	private int countDown = 10;

	void Awake()
	{
		EventDelegate.Add (btnClose.onClick, OnBtnClick);
	}

	private void OnBtnClick()
	{
		CloseWin ();
	}

	public override void OnOpen()
	{
		base.OnOpen ();

		ChangeHeroAIForOpen ();

		countDown = HKGameParam.time_countdown_return;
		// Cancels any earlier repeating call so a reopen never runs two timers.
		CloseTimer ();
		InvokeRepeating ("UpdatePassTime", 0f, 1f);

	}

	public override void OnClose()
	{
		base.OnClose ();
		ChangeHeroAIForClose ();
		CloseTimer ();
	}

	void CloseWin()
	{
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ExitCountdownWindow, true);
	}

	public void ChangeHeroAIForOpen()
	{
		if (HKCommondSetting.IsHeroAutoInstance) {
			HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ClearAi();
		}
	}

	public void ChangeHeroAIForClose()
	{
		if (HKCommondSetting.IsHeroAutoInstance) {
			HKCommondSetting.IsHeroAutoInstance = true;
		}
	}


	/// <summary>
	/// From 3 the label reads 3, 2, 1, then 0 on the fourth tick, which cancels the timer before
	/// acting, so the action runs once.
	/// </summary>
	private void UpdatePassTime()
	{
		if (countDown <= 0) {
			labelTime.text = "0";
			CloseTimer ();
			if(CommonTools.IsInKuafuzhanScene() && !HKSingletonMonoBehaviour<HKKuafuzhanDataManager>.GetInstance().fightIsMyServer)
			{
				ReturnMyServer();
			}
			else if(CommonTools.IsInSceneBattleAbyss() && !HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().fightIsMyServer)
			{
				ReturnMyServer();
			}else
			{
				HKEventSystem.getInstance().broadcastEvent(HKUIEventTypeDefine.LeaveSceneImmediately, null);

			}
		} else {
			labelTime.text = countDown.ToString();
			countDown--;
		}

	}

	/// <summary>
	/// Closes the connection, then starts reconnection with a receive-error reason.
	/// </summary>
	void ReturnMyServer()
	{
		HKNetManager.GetInstance().closeServer();
		HKSingletonMonoBehaviour<HKNetReconnection>.GetInstance().startNetReconnection(HKSocketCloseReason.kRecvError);
	}
	void CloseTimer()
	{
		CancelInvoke ("UpdatePassTime");
	}

}
