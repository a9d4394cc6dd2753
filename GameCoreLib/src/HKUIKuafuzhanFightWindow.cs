/*
 * Permanent battle HUD with a row of tabs that switch between scene sub-windows, a hide button
 * that collapses the centre panel, and top-right countdown and statue labels. SetTopRgith receives
 * server values, records the time they arrived and starts a one-second repeating update. Each tick
 * recomputes what remains from that arrival time instead of decrementing the stored values.
 * OnClose closes every sub-window and cancels the repeating update.
 */
using CatLib;
using GameCoreLib;
using System;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.KuafuzhanFightWindow, LayerType = WindowLayerType.Permanent)]
public class HKUIKuafuzhanFightWindow : HKUIWindowBase
{
	public UILabel labelCountDown;
	public UILabel labelBossRefreshCountDown;
	public UILabel labelShenxiangRefresh;
	public UILabel labelBigLastNum;
	public UILabel labelSmallLastNum;
	public UIButton btnHide;
	public GameObject centerObj;
	public GameObject tabSelectedObj;
	public UIButton[] btnTabs;
	public HKUIKuafuzhanSceneWinBase[] sceneWins;
	HKUIKuafuzhanSceneWinBase currShowItem;
	/// <summary>
	/// Mirrors whether centerObj is active; the hide button flips it.
	/// </summary>
	bool currCenterState = true;

	bool activityIsOpen;
	int countDown;
	int bossRefreshCountDown;
	/// <summary>
	/// The moment the countdown values were received; each tick subtracts
	/// CommonTools.GetLastSecond(receiveDT) from the stored values.
	/// </summary>
	public DateTime receiveDT;
	string bigName;
	string smallName;

	/// <summary>
	/// Every button shares one handler, which tells them apart through UIButton.current.
	/// </summary>
	void Awake()
	{
		EventDelegate.Add(btnHide.onClick, OnBtnClick);
		for (int i = 0; i < btnTabs.Length; i++)
		{
			EventDelegate.Add(btnTabs[i].onClick, OnBtnClick);
		}
	}

	void OnBtnClick()
	{
		UIButton button = UIButton.current;

		if (button == btnHide)
		{
			ChangeCenterState(!currCenterState);
			return;
		}

		for (int i = 0; i < btnTabs.Length; i++)
		{
			if (button == btnTabs[i])
			{
				ChangeShowItem(i);
				return;
			}
		}
	}

	public override void OnOpen()
	{
		base.OnOpen();

		InitWinAll();
		ChangeCenterState(true);
		// Forcing the open flag matters because currShowItem survives a close, so without it
		// reopening on tab 0 would be skipped and the sub-window closed by OnClose would stay
		// closed.
		ChangeShowItem(0, true);
	}

	public override void OnClose()
	{
		base.OnClose();
			
		CloseWinAll();
		ClosePassTime();
	}

	void ChangeCenterState(bool _show)
	{
		currCenterState = _show;
		centerObj.SetActive(_show);
		// The hide arrow is rotated 180 degrees while the panel shows and 0 while hidden.
		int angle = _show ? 180 : 0;
		btnHide.transform.localEulerAngles = new Vector3(0, 0, angle);
	}

	/// <summary>
	/// sceneWins and btnTabs are used as parallel arrays, so btnTabs needs at least as many entries
	/// as sceneWins. Picking the tab that is already current does nothing unless _isOpen is true.
	/// </summary>
	void ChangeShowItem(int _index, bool _isOpen = false)
	{
		if (!_isOpen && currShowItem == sceneWins[_index])
		{
			return;
		}

		currShowItem = sceneWins[_index];
		for (int i = 0; i < sceneWins.Length; i++)
		{
			HKUIKuafuzhanSceneWinBase item = sceneWins[i];

			if (currShowItem == item)
			{
				item.Open();
				// The selection marker is reparented under the chosen tab and reset to local
				// origin and unit scale so it sits exactly on that tab.
				tabSelectedObj.transform.parent = btnTabs[_index].gameObject.transform;
				tabSelectedObj.transform.localPosition = Vector3.zero;
				tabSelectedObj.transform.localScale = Vector3.one;
			}
			else
			{
				item.Close();
			}

			// The selected tab's title gets one colour and every other tab gets another.
			btnTabs [i].GetComponent<HKUIButton> ().TitleUiLabel.color = currShowItem == item ? new Color(0.9137255f, 0.8980392f, 0.7254902f) : new Color(0.6f, 0.6784314f, 0.8980392f);
		}

	}

	void InitWinAll()
	{
		for (int i = 0; i < sceneWins.Length; i++)
		{
			sceneWins[i].Init();
		}
	}

	void CloseWinAll()
	{
		for (int i = 0; i < sceneWins.Length; i++)
		{
			sceneWins[i].Close();
		}
	}

	/// <summary>
	/// Re-opens the current sub-window to redraw it, but only when its scene type matches; with no
	/// current item the call is ignored.
	/// </summary>
	public void RefreshWin(HKKuafuzhanDefine.SceneWinType _sceneWinType)
	{
		if (currShowItem == null || currShowItem.currSceneWinType != _sceneWinType)
		{
			return;
		}
		currShowItem.Open();
	}

	public void SetTopRgith(bool _activityIsOpen, int _countDown, int _bigLastNum, int _smallLastNum, int _bossRefreshCountDown)
	{
		SetShenxiangRefresh();

		if (_activityIsOpen)
		{
			// This text is short-lived, because the first tick, which fires immediately, rewrites
			// the label anyway.
			labelCountDown.text = HKI18NDefine.Kuafuzhan6;
		}

		// The old timer is cancelled before the fields change so a pending tick cannot mix old and
		// new values.
		ClosePassTime();
		activityIsOpen = _activityIsOpen;
		countDown = _countDown;
		bossRefreshCountDown = _bossRefreshCountDown;
		receiveDT = DateTime.Now;
		StartPassTime();

		// Statue names are looked up once and then cached for later calls.
		if (string.IsNullOrEmpty(bigName))
		{
			bigName = DataBaseManager<HKbjzcShenxiangConfigDataManager, table_bjzc_shenxiang_config>.GetInstance().GetDataByType(HKKuafuzhanDefine.ShenxiangType.Big).name_i18n;
		}
		if (string.IsNullOrEmpty(smallName))
		{
			smallName = DataBaseManager<HKbjzcShenxiangConfigDataManager, table_bjzc_shenxiang_config>.GetInstance().GetDataByType(HKKuafuzhanDefine.ShenxiangType.Small).name_i18n;
		}
		// Kuafuzhan7 is formatted with the name, the remaining count and a colour: one colour when
		// the count is zero or less, another otherwise.
		labelBigLastNum.text = string.Format(HKI18NDefine.Kuafuzhan7, bigName, _bigLastNum, (_bigLastNum <= 0) ? HKFontColorDefine.H_D53448 : HKFontColorDefine.H_1ECD9B);
		labelSmallLastNum.text = string.Format(HKI18NDefine.Kuafuzhan7, smallName, _smallLastNum, (_smallLastNum <= 0) ? HKFontColorDefine.H_D53448 : HKFontColorDefine.H_1ECD9B);
	}

	void SetShenxiangRefresh()
	{
		int second = DataBaseManager<HKbjzcShenxiangConfigDataManager, table_bjzc_shenxiang_config>.GetInstance().GetDataByType(HKKuafuzhanDefine.ShenxiangType.Big).refresh_interval;
		// Rounds seconds up to whole minutes: 90 gives 1 plus 1 = 2, while 120 gives exactly 2.
		int minute = (int)(second / 60);
		if (second % 60 != 0) 
		{
			minute += 1;
		}
		labelShenxiangRefresh.text = string.Format(HKI18NDefine.Kuafuzhan8, minute);
	}

	void SetCountDown()
	{
		if (activityIsOpen)
		{
			labelCountDown.text = HKI18NDefine.Kuafuzhan6;
		}

		else
		{
			// Remaining time is the received value minus the elapsed seconds, clamped at zero. For
			// example, 300 with 20 elapsed shows 280.
			int pass = (int)(countDown - CommonTools.GetLastSecond(receiveDT));
			if (pass < 0)
			{
				pass = 0;
			}
			labelCountDown.text = "[D53448]" + CommonTools.GetMinHoursBySecond(pass);
		}

		// A received boss value of 0 shows fixed text. A positive value that counts down to zero
		// keeps showing a zero timer, because the test uses the stored value, not what remains.
		if (bossRefreshCountDown == 0)
		{
			labelBossRefreshCountDown.text = HKI18NDefine.Kuafuzhan9;
			return;
		}
		int bossRefreshPass = (int)(bossRefreshCountDown - CommonTools.GetLastSecond(receiveDT));
		if (bossRefreshPass < 0)
		{
			bossRefreshPass = 0;
		}
		labelBossRefreshCountDown.text = "[D53448]" + CommonTools.GetMinHoursBySecond(bossRefreshPass);
	}

	void StartPassTime()
	{
		ClosePassTime();
		// The method is invoked by name string, first immediately and then every second, so
		// renaming UpdatePassTime would stop the countdown without a compile error.
		InvokeRepeating("UpdatePassTime", 0, 1f);
	}

	void ClosePassTime()
	{
		CancelInvoke("UpdatePassTime");
	}

	void UpdatePassTime()
	{
		SetCountDown();
	}
}
