/*
 * Drives the hunt-kill detail panel, which shows the local hero's head, name and level, the vigor
 * cost, the open time and the player's ranking counts. All four buttons share OnBtnClick, which
 * tells them apart by UIButton.current. Match and chat are handled here, while ranking and record
 * are passed to optional delegates set by the owner. MyHead calls SetData first, so one call
 * refreshes the hero labels and the cost and time labels together.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HKUIHuntKillDetailWindow : MonoBehaviour
{
	public delegate void OnRecordBtnClickDelegate();
	public delegate void OnRankingBtnClickDelegate();

	public UISprite spriteIcon;
	public UILabel labelName;
	public UILabel labelGrade;
	public UILabel[] labelMyRankings;
	public UIButton btnRecord;
	public UILabel labelOpenTime;
	public UIButton btnBeginMatch;
	public UILabel labelExpendPVPVigor;
	public UIButton btnRanking;
	public UIButton btnNews;

	public OnRecordBtnClickDelegate OnRecordBtnClick;
	public OnRankingBtnClickDelegate OnRankingBtnClick;

	private void Awake()
	{
		EventDelegate.Add(btnBeginMatch.onClick, new EventDelegate.Callback(OnBtnClick));
		EventDelegate.Add(btnNews.onClick, new EventDelegate.Callback(OnBtnClick));
		EventDelegate.Add(btnRanking.onClick, new EventDelegate.Callback(OnBtnClick));
		EventDelegate.Add(btnRecord.onClick, new EventDelegate.Callback(OnBtnClick));
	}

	private void OnBtnClick()
	{
		UIButton currentBtn = UIButton.current;
		if (currentBtn == this.btnBeginMatch)
		{
			HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().RequestHuntKillMatch();
		}
		else if (currentBtn == this.btnNews)
		{
			HKChatWindow hKChatWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKChatWindow>(HKUIDefine.WindowType.ChatWindow, false);
		}
		else if (currentBtn == this.btnRanking)
		{
			if (this.OnRankingBtnClick != null)
			{
				this.OnRankingBtnClick();
			}
		}
		else if (currentBtn == this.btnRecord && this.OnRecordBtnClick != null)
		{
			this.OnRecordBtnClick();
		}
	}

	public void SetData()
	{
		this.labelExpendPVPVigor.text = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().expendPVPVigor.ToString();
		this.labelOpenTime.text = HKGameParam.hunt_kill_open_time;
	}

	public void MyHead()
	{
		this.SetData();
		HKSpriteData data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
		string headIconByOcc = HKIconDefine.getHeadIconByOcc(data.occupation);
		HKIconManager.SetImage(this.spriteIcon, HKAtlasDefine.COMMON_ICON_N, headIconByOcc, false);
		this.labelName.text = data.m_name_i18n;
		this.labelGrade.text = data.level.ToString();
	}

	public void SetMyRank(List<int> list)
	{
		// The list must cover every label, and extra entries are ignored. With three labels, [5,
		// 2, 0, 9] shows 5, 2 and 0. A two-item list logs an error and leaves all labels
		// unchanged.
		if (list.Count < labelMyRankings.Length)
		{
			HKDebug.Error("我的排名次数数据服务器下发错误");
			return;
		}
		for (int i = 0; i < this.labelMyRankings.Length; i++)
		{
			this.labelMyRankings[i].text = string.Format("[2fdcd6]{0}[-][c7e8ef] times[-]", list[i]);
		}
	}
}
