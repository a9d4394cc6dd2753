/*
 * Modal hunt-kill room window that drives its child widgets: room portraits, kill announcement,
 * kill message list, aim banner and the MiShi countdown. Room labels come from the manager, and
 * rooms listed in xuexingRoom are labelled God Brawl. Deaths are marked either by one hero id or
 * by keeping a single survivor in a room. Closing the window shuts the three timed child widgets.
 * Room enum values map to array index value minus one.
 */
using System;
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.HuntKillRoomWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIHuntKillRoomWindow : HKUIWindowBase
{
	public UILabel[] labelRoomNames;
	public HKHuntKillRoomItem[] roomItems;
	public HKHuntKillTips huntKillTips;
	public HKHuntKillMsgItem[] items;
	public UISprite spriteKillMsgBG;
	public HKHuntKillAimTips huntkillAimTips;
	public HKMiShiGrade mishiGrade;

	public override void OnOpen()
	{
		this.SetRoomName();
		base.OnOpen();
	}

	public override void OnClose()
	{
		this.mishiGrade.Close();
		this.huntkillAimTips.Close();
		this.huntKillTips.CloseAll();
		base.OnClose();
	}

	public void CloseKillMsg()
	{
		for (int i = 0; i < this.items.Length; i++)
		{
			this.items[i].gameObject.SetActive(false);
		}
		this.spriteKillMsgBG.gameObject.SetActive(false);
	}

	public void SetData(List<HKHuntKillRoleModel> _list)
	{
		this.SetKillMsgItem();
		// The role list is refused unless its count matches the slot count exactly; the slots then
		// keep their old data.
		if (this.roomItems.Length != _list.Count)
		{
			HKDebug.Error("服务器下发猎杀战场场景房间内的角色数量有误", "HKDEBUG");
			return;
		}
		for (int i = 0; i < this.roomItems.Length; i++)
		{
			HKHuntKillRoomItem hkhuntKillRoomItem = this.roomItems[i];
			hkhuntKillRoomItem.SetData(_list[i]);
		}
	}

	public void SetRoleDead(int _roleId)
	{
		for (int i = 0; i < this.roomItems.Length; i++)
		{
			HKHuntKillRoomItem hkhuntKillRoomItem = this.roomItems[i];
			// Stops at the first slot with that hero id; slots with no model are skipped.
			if (hkhuntKillRoomItem.currRoomItemModel != null && hkhuntKillRoomItem.currRoomItemModel.heroId == _roleId)
			{
				hkhuntKillRoomItem.SetRoleDead(true);
				break;
			}
		}
	}

	public void SetRoleDeadByAliveHeroId(int _AliveRoleId, HKHuntKillDefine.HuntKillRoom _room)
	{
		for (int i = 0; i < this.roomItems.Length; i++)
		{
			HKHuntKillRoomItem hkhuntKillRoomItem = this.roomItems[i];
			// Every other role in the given room is marked dead, leaving only the survivor shown
			// alive.
			if (hkhuntKillRoomItem.currRoomItemModel != null && hkhuntKillRoomItem.currRoomItemModel.room == _room && hkhuntKillRoomItem.currRoomItemModel.heroId != _AliveRoleId)
			{
				hkhuntKillRoomItem.currRoomItemModel.isDead = true;
				hkhuntKillRoomItem.SetRoleDead(true);
			}
		}
	}

	public void ResetRoomName()
	{
		for (int i = 0; i < this.labelRoomNames.Length; i++)
		{
			UILabel uILabel = this.labelRoomNames[i];
			// Unlike SetRoomName, ignores xuexingRoom and restores the plain Chamber label for
			// every room.
			uILabel.text = StringEx.Format("{0} {1}", new object[]
			{
				"[c7e8ef]".AppendCore("Chamber", "[-]"),
				HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().GetColorRoomName((HKHuntKillDefine.HuntKillRoom)(i + 1))
			});
		}
	}

	public void SetRoomName()
	{
		for (int i = 0; i < this.labelRoomNames.Length; i++)
		{
			UILabel uILabel = this.labelRoomNames[i];
			// Label index i holds room i + 1; for example, index 0 is room 1.
			if (HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().xuexingRoom.Contains((HKHuntKillDefine.HuntKillRoom)(i + 1)))
			{
				uILabel.text = "[c7e8ef]".AppendCore("God Brawl", "[-]");
			}
			else
			{
				uILabel.text = StringEx.Format("{0} {1}", new object[]
				{
					"[c7e8ef]".AppendCore("Chamber", "[-]"),
					HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().GetColorRoomName((HKHuntKillDefine.HuntKillRoom)(i + 1))
				});
			}
		}
	}

	public void ChangeRoomNameBloody(HKHuntKillDefine.HuntKillRoom _room)
	{
		// Room values start at 1, so room 1 goes to label 0; 0 or a value past the label count
		// throws.
		int num = (int)_room - 1;
		this.labelRoomNames[num].text = "[c7e8ef]".AppendCore("God Brawl", "[-]");
	}

	public void CountDownStartFight()
	{
		// Hides the fight buttons and joystick for the countdown; both reopen when Start is sent.
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FightButton, true);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
		this.CountDownFightStart();
	}

	private void CountDownFightStart()
	{
		// Messages at 0.5, 1.5 and 2.5 s count 3, 2 and 1, and Start follows at 3.5 s.
		vp_Timer.In(0.5f, delegate()
		{
			string msg = StringEx.Format("{0} {1} {2}", new object[]
			{
				"Battle starts in",
				3,
				"sec"
			});
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(msg, 0);
		}, null);
		vp_Timer.In(1.5f, delegate()
		{
			string msg = StringEx.Format("{0} {1} {2}", new object[]
			{
				"Battle starts in",
				2,
				"sec"
			});
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(msg, 0);
		}, null);
		vp_Timer.In(2.5f, delegate()
		{
			string msg = StringEx.Format("{0} {1} {2}", new object[]
			{
				"Battle starts in",
				1,
				"sec"
			});
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(msg, 0);
		}, null);
		vp_Timer.In(3.5f, delegate()
		{
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Start", 0);
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FightButton, false);
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
		}, null);
	}

	public void SetKillTips(string _killName, string _deadName, string _killNumTip, string _killNumAudio)
	{
		this.huntKillTips.SetData(_killName, _deadName, _killNumTip, _killNumAudio);
	}

	public void SetKillMsgItem()
	{
		int num = 0;
		// The manager's messages fill the item slots in order, one per slot; messages past the
		// slot count are not shown.
		List<HuntKillMsgItemModel> killMsgList = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().killMsgList;
		for (int i = 0; i < this.items.Length; i++)
		{
			HKHuntKillMsgItem hkhuntKillMsgItem = this.items[i];
			if (killMsgList.Count > i)
			{
				hkhuntKillMsgItem.SetData(killMsgList[i]);
				hkhuntKillMsgItem.gameObject.SetActive(true);
				num++;
			}
			else
			{
				hkhuntKillMsgItem.gameObject.SetActive(false);
			}
		}
		this.spriteKillMsgBG.gameObject.SetActive(num > 0);
		if (num == 0)
		{
			return;
		}
		// Height is rows times label height, plus 12 between rows, plus 45 padding. For example,
		// label height 30 with 3 rows gives 90 + 24 + 45 = 159.
		this.spriteKillMsgBG.height = this.items[0].labelKillName.height * num + (num - 1) * 12 + 45;
	}

	public void SetHuntKillAimTips()
	{
		this.huntkillAimTips.SetData();
	}
}
