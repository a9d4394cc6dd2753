/*
 * Static entry points for the guild fight feature. The Request methods send a parameterless
 * message by numeric protocol id through the request manager singleton. The Set, Change, Add and
 * Show methods pass parsed results on to guild fight UI windows or to the shared HKGuildNetData
 * singleton. Most window setters fetch their window with GetWindow and skip the call when it
 * returns null. ShowResultWin is the only one that uses OpenWindow. Countdown state takes two
 * calls: RequestCountDown clears guildFightLastTime before sending, and SetCountDown later stores
 * the new value together with the local arrival time.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKRequestGuildFightManager
{
	public static void RequestGuildFightWin()
	{
		HKRequestManager.getInstance().SendParams(109801, new object[0]);
	}

	public static void RequestGuildFightWinClose()
	{
	}

	public static void RequestEnter()
	{
		HKRequestManager.getInstance().SendParams(109802, new object[0]);
	}

	public static void RequestCountDown()
	{
		// Zeroing the stored time before the request means anything reading guildFightLastTime
		// sees 0 until SetCountDown writes the new value.
		HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildFightLastTime = 0L;
		HKRequestManager.getInstance().SendParams(109811, new object[0]);
	}

	public static void SetPreviewUIData(bool _firstContent, string _time, Dictionary<HKGuildDefine.FightType, List<string>> _dic)
	{
		// The window is only updated if GetWindow returns one; otherwise the preview data is
		// dropped and is not cached anywhere.
		HKUIGuildFightWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildFightWindow>(HKUIDefine.WindowType.GuildFightWindow, false);
		if (null != window)
		{
			window.SetPreviewUIData(_firstContent, _time, _dic);
		}
	}

	public static void SetFightingData(string _time, HKGuildDefine.FightActivityState _type, Dictionary<HKGuildDefine.FightType, HKUIGuildFightingItemModel> _dic)
	{
		HKUIGuildFightWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildFightWindow>(HKUIDefine.WindowType.GuildFightWindow, false);
		if (null != window)
		{
			window.SetFightingData(_time, _type, _dic);
		}
	}

	public static void SetFightOverData(string _time, string _vectoryGuildName, Dictionary<HKGuildDefine.FightType, HKUIGuildFightOverItemModel> _dic)
	{
		HKUIGuildFightWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildFightWindow>(HKUIDefine.WindowType.GuildFightWindow, false);
		if (null != window)
		{
			window.SetFightOverData(_time, _vectoryGuildName, _dic);
		}
	}

	public static void SetGuildFightSceneWin(HKUIGuildFightSceneModel _model)
	{
		HKUIGuildFightSceneWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildFightSceneWindow>(HKUIDefine.WindowType.GuildFightSceneWindow, false);
		if (null != window)
		{
			window.SetData(_model);
		}
		// This check does not depend on the window lookup above, so the door closes even when the
		// scene window is missing. It needs both state 3 and being in the guild fight scene;
		// _model must not be null, since state is read directly.
		if (_model.state == 3 && CommonTools.IsInGuildFightScene())
		{
			HKScene_GuildFight.CloseDoor();
		}
	}

	public static void ChangeGuildFightSceneWin(int _campType, int _playerNum)
	{
		HKUIGuildFightSceneWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildFightSceneWindow>(HKUIDefine.WindowType.GuildFightSceneWindow, false);
		if (null != window)
		{
			window.ChangePlayerNum(_campType, _playerNum);
		}
	}

	public static void ChangeGuildFightSceneWinZiyuan(int _campType, int _ziyuanNum)
	{
		HKUIGuildFightSceneWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildFightSceneWindow>(HKUIDefine.WindowType.GuildFightSceneWindow, false);
		if (null != window)
		{
			window.ChangeZiyuanNum(_campType, _ziyuanNum);
		}
	}

	public static void ChangeGuildFightSceneWinJudian(int _leftJudianNum, int _rightJudianNum)
	{
		HKUIGuildFightSceneWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildFightSceneWindow>(HKUIDefine.WindowType.GuildFightSceneWindow, false);
		if (null != window)
		{
			window.ChangeJudianNum(_leftJudianNum, _rightJudianNum);
		}
	}

	public static void AddGuildFightSceneMsgModel(HKUIGuildFightSceneMsgModel _model)
	{
		// Outside the guild fight scene the message model is dropped, not queued, so it does not
		// appear when the scene is entered later.
		if (!CommonTools.IsInGuildFightScene())
		{
			return;
		}
		HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().AddGuildFightSceneMsgModel(_model);
	}

	public static void ShowResultWin(bool _victory, List<HKUIGuildFightSceneResultItemModel> _list)
	{
		if (!CommonTools.IsInGuildFightScene())
		{
			return;
		}
		// Unlike the other setters, this calls OpenWindow rather than GetWindow, and only after
		// the scene check has passed.
		HKUIGuildFightSceneResultWindow hKUIGuildFightSceneResultWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIGuildFightSceneResultWindow>(HKUIDefine.WindowType.GuildFightSceneResultWindow, false);
		if (null != hKUIGuildFightSceneResultWindow)
		{
			hKUIGuildFightSceneResultWindow.SetData(_victory, _list);
		}
	}

	public static void SetCountDown(int _time)
	{
		// The remaining time and the local DateTime.Now at arrival are written as a pair.
		// RequestCountDown resets only the first of the two.
		HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildFightLastTime = _time;
		HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildFightReceiveTime = System.DateTime.Now;
	}
}
