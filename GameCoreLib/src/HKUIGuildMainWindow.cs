/*
 * Main guild screen that wires its menu items, notice editor, icon and buttons in Awake, and
 * routes each menu click to the window for that module. OnOpen sets the title from HKGuildNetData,
 * requests the guild-fight countdown and calls SetData. SetData hides the notice editor and
 * enables icon and notice editing according to IsChangeGuildIcon and IsChangeGuildNotice. It also
 * refreshes the icon, notice and level, and then every menu item. OnClose stops each item's
 * countdown refresh and asks HKCityMainManager to show guild tips.
 */
using System.Collections.Generic;
using GameCoreLib;
using static HKModuleDefine;
using static HKUIDefine;
using UnityEngine;

[HKUITypeDefine(WindowType = WindowType.GuildMainWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIGuildMainWindow : HKUIWindowBase
{
	/// <summary>
	/// Awake gives each listed item OnMenuBtnClick as its click handler, so items added to the list
	/// after Awake never receive it.
	/// </summary>
	public List<HKUIGuildMainItem> menuBtns = new List<HKUIGuildMainItem>();

	public UIButton btnClose;

	public UISprite spriteGuildIcon;

	public UILabel labelNotice;

	public GameObject changeNotice;

	public UILabel labelGuildLevel;

	public UIButton btnGuildRank;

	public HKGuildChangeNoticeTips guildChangeNoticeTips;

	private void Awake()
	{
		UIEventListener.Get(changeNotice).onClick += OnChangeNotice;
		UIEventListener.Get(spriteGuildIcon.gameObject).onClick += OnChangeIcon;
		// Both buttons share OnBtnClick, which tells them apart through UIButton.current.
		EventDelegate.Add(btnClose.onClick, OnBtnClick);
		EventDelegate.Add(btnGuildRank.onClick, OnBtnClick);
		for (int i = 0; i < menuBtns.Count; i++)
		{
			menuBtns[i].m_click = OnMenuBtnClick;
		}
	}

	public override void OnOpen()
	{
		titleLabel.text = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildName;
		base.OnOpen();
		// The countdown is requested before the menu items start refreshing the GuildWar label
		// each second.
		HKRequestGuildFightManager.RequestCountDown();
		SetData();
	}

	public override void OnClose()
	{
		base.OnClose();
		for (int i = 0; i < menuBtns.Count; i++)
		{
			menuBtns[i].OnClose();
		}
		HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().GuildShowTips();
	}

	public void SetData()
	{
		// The notice editor starts hidden on every refresh, even if it was left open.
		guildChangeNoticeTips.gameObject.SetActive(false);
		// The icon reacts to clicks only when IsChangeGuildIcon is true, because its BoxCollider2D
		// is turned off otherwise.
		spriteGuildIcon.GetComponent<BoxCollider2D>().enabled = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsChangeGuildIcon();
		SetGuild();
		changeNotice.SetActive(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsChangeGuildNotice());
		for (int i = 0; i < menuBtns.Count; i++)
		{
			menuBtns[i].SetData();
		}
	}

	public void SetGuild()
	{
		SetGuildNotice();
		HKIconManager.SetImage(spriteGuildIcon, HKAtlasDefine.COMMON_ICON_N, HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetCurrGuildIcon(), false);
		labelGuildLevel.text = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade.ToString();
	}

	private void OnChangeIcon(GameObject go)
	{
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.GuildChangeIconTip, false);
	}

	private void OnChangeNotice(GameObject og)
	{
		guildChangeNoticeTips.gameObject.SetActive(true);
		guildChangeNoticeTips.OpenWin();
	}

	private void OnBtnClick()
	{
		UIButton current = UIButton.current;
		if (current == btnClose)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(WindowType.GuildMainWindow, true);
		}
		else if (current == btnGuildRank)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.GuildRankingWindow, false);
		}
	}

	private void OnMenuBtnClick(HKUIGuildMainItem _item)
	{
		moduleType type = _item._moduleType;
		// Each listed module type opens one window; GuildShop opens the guild mall instead, and
		// any other type shows an unavailable message.
		switch (type)
		{
		case moduleType.GuildBoss:
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.GuildBossWindow, false);
			break;
		case moduleType.GuildDetails:
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.GuildDetailsWindow, false);
			break;
		case moduleType.GuildBuild:
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.GuildHallWindow, false);
			break;
		case moduleType.GuildAltar:
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.GuildAltarWindow, false);
			break;
		case moduleType.GuildRedKeJi:
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.GuildTechWindow, false);
			break;
		case moduleType.GuildShop:
			CommonTools.OpenMall(HKMallDefine.MallType.Guild);
			break;
		case moduleType.GuildRedPacket:
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.GuildRedEnvelopeWindow, false);
			break;
		case moduleType.GuildWorship:
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.LikeStageWindow, false);
			break;
		case moduleType.GuildWar:
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.GuildFightWindow, false);
			break;
		case moduleType.GuildTemple:
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(WindowType.GuildTempleWindow, false);
			break;
		default:
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Function unavailable", 0);
			break;
		}
	}

	public void SetGuildNotice()
	{
		// Line breaks are removed rather than replaced, so "a\nb" shows as "ab".
		labelNotice.text = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildNotice.Replace("\n", string.Empty);
	}

	public void ChangeItemRed(moduleType _moduleType)
	{
		for (int i = 0; i < menuBtns.Count; i++)
		{
			HKUIGuildMainItem hKUIGuildMainItem = menuBtns[i];
			// Null entries are skipped, and only the first item with the given module type is
			// refreshed.
			if (null != hKUIGuildMainItem && hKUIGuildMainItem._moduleType == _moduleType)
			{
				hKUIGuildMainItem.SetRed();
				break;
			}
		}
	}
}
