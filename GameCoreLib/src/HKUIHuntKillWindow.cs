/*
 * Main hunt-kill window, registered as a modal window by its attribute. Its seven buttons share
 * OnBtnClick, which closes the window, asks the manager to start matching, opens the shop, or
 * opens one of the day reward, rank and fight log tips kept as child panels. Opening and closing
 * both close every tip first, so a tip left open never carries over to the next open. Opening also
 * fills the reward slots and registers the window with the guide manager.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.HuntKillWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class HKUIHuntKillWindow : HKUIWindowBase, HKGuideCommpant
{
	public UIButton m_backButton;

	public UILabel labelEnterLevel;

	public UILabel labelEnterNum;

	public UILabel labelVIPEnterNum;

	public UILabel labelOpenTime;

	public UIButton btnEnter;

	public UIButton btnShop;

	public UIButton btnDayReward;

	public UIButton btnRank;

	public UIButton btnFightLog;

	public UIButton btnDuanwei;

	public List<HKUIItem> itemRewardList = new List<HKUIItem>();

	public HKUIHuntKillMatchTip matchTip;

	public HKUIHuntKillDayRewardTip dayRewardTip;

	public HKUIHuntKillRankTip rankTip;

	public HKUIHuntKillFightLogTip fightLogTip;

	private void Awake()
	{
		EventDelegate.Add(m_backButton.onClick, new EventDelegate.Callback(OnBtnClick));
		EventDelegate.Add(btnEnter.onClick, new EventDelegate.Callback(OnBtnClick));
		EventDelegate.Add(btnShop.onClick, new EventDelegate.Callback(OnBtnClick));
		EventDelegate.Add(btnDayReward.onClick, new EventDelegate.Callback(OnBtnClick));
		EventDelegate.Add(btnRank.onClick, new EventDelegate.Callback(OnBtnClick));
		EventDelegate.Add(btnFightLog.onClick, new EventDelegate.Callback(OnBtnClick));
		EventDelegate.Add(btnDuanwei.onClick, new EventDelegate.Callback(this.OnBtnClick));
	}

	public override void OnOpen()
	{
		base.OnOpen();
		this.TipClose();
		this.SetData();
		// Registered with the guide manager under the concrete type's full name.
		HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, base.gameObject, base.GetType().FullName);
	}

	public override void OnClose()
	{
		this.TipClose();
		base.OnClose();
	}

	void TipClose()
	{
		this.matchTip.OnClose();
		this.dayRewardTip.OnClose();
		this.rankTip.OnClose();
		this.fightLogTip.OnClose();
	}

	private void OnBtnClick()
	{
		UIButton currentBtn = UIButton.current;
		if (currentBtn == this.m_backButton)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.HuntKillWindow, true);
		}
		else if (currentBtn == this.btnEnter)
		{
			// The matching tip opens when the server takes the join (101361).
			HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().RequestHuntKillMatch();
		}
		else if (currentBtn == this.btnShop)
		{
			CommonTools.OpenMall(HKMallDefine.MallType.HuntKillShop);
		}
		else if (currentBtn == this.btnDayReward)
		{
			this.dayRewardTip.OnOpen();
		}
		else if (currentBtn == this.btnRank)
		{
			this.rankTip.OnOpen();
		}
		else if (currentBtn == this.btnFightLog)
		{
			this.fightLogTip.OnOpen();
		}
		else if (currentBtn == this.btnDuanwei)
		{
			// When the season window is already open, this window is closed instead of making the
			// module jump below.
			if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.SaijiWindow))
			{
				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.HuntKillWindow, true);
			}
			else
			{
				HKSingletonMonoBehaviour<HKModulesOpenWindowManager>.GetInstance().JumpToModulesById(43);
			}
		}
	}

	private void SetData()
	{
		this.SetLeftData();
	}

	private void SetLeftData()
	{
		this.SetRewardItems(string.Empty);
	}

	private void SetRewardItems(string _rewardItems)
	{
		// Both key and value strings are parsed as int below, the key as item id and the value as
		// count, so a non-numeric entry makes int.Parse throw.
		Dictionary<string, string> dictionary = CommonTools.ParseGoodItem(_rewardItems);
		int num = 0;
		using (Dictionary<string, string>.Enumerator enumerator = dictionary.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<string, string> current = enumerator.Current;
				// Stops once slots run out: with four slots and five pairs, four slots are filled
				// and the fifth pair is ignored.
				if (this.itemRewardList.Count <= num)
				{
					break;
				}
				HKUIItem hKUIItem = this.itemRewardList[num];
				hKUIItem.SetData(int.Parse(current.Key), CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.GuildBossWindow).SetItemCountAlone(int.Parse(current.Value), false);
				num++;
			}
		}
		// Hides the slots past the pair count; for example, two pairs over four slots hides slots
		// 2 and 3.
		if (this.itemRewardList.Count > dictionary.Count)
		{
			for (int i = dictionary.Count; i < this.itemRewardList.Count; i++)
			{
				this.itemRewardList[i].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Guide callbacks required by HKGuideCommpant; this window takes no action on them.
	/// </summary>
	public void GuideProgress(HKGuideBaseData _baseData)
	{
	}

	public void GuideClear()
	{
	}
}
