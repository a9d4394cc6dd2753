/*
 * Guild mercenary-soul donation window: shows the request list, the player's request cooldown and
 * the fatigue counter. It asks for the list when it opens, and SetData sorts the list, hands it to
 * the wrap and connects each row's callbacks to this window. AddItem, UpdateItem and DeleteItem
 * change the wrap's own data list and then reuse SetData or the wrap refresh. The cooldown is an
 * int counted down once per second by InvokeRepeating on UpdatePassTime, which StopTime cancels.
 */
using System.Collections.Generic;
using System.Linq;
using GameCoreLib;
using UnityEngine;
using XLua;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildMercenDonationWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKGuildMercenDonationWindow : HKUIWindowBase
{
	public UIButton m_backButton;

	public AdvenceListContent m_wrap;

	public Transform leftHunContainer;

	public UILabel labelNoMess;

	public HKGuildMercenExpainTips explainTips;

	public UIButton btnRank;

	public UIButton btnExplain;

	public UIButton btnRequestDonation;

	public UILabel labelDonationCD;

	/// <summary>
	/// Seconds left before another donation request is allowed; while it is above zero, the request
	/// button only shows a message.
	/// </summary>
	public int daontaionCD;

	public UILabel labelFatigueNum;

	public override void OnOpen()
	{
		// Resets the cooldown and hides both counters until ChangeDonationCD or ChangeFatigueNum
		// shows them again.
		this.daontaionCD = 0;
		this.labelDonationCD.gameObject.SetActive(false);
		this.labelFatigueNum.gameObject.SetActive(false);
		HKRequestManager.getInstance().RequestGuildMercenHunList();
		base.OnOpen();
	}

	public override void OnClose()
	{
		this.explainTips.gameObject.SetActive(false);
		this.StopTime();
		base.OnClose();
	}

	private void Start()
	{
		EventDelegate.Add(this.m_backButton.onClick, new EventDelegate.Callback(this.OnButtonClick));
		EventDelegate.Add(this.btnRank.onClick, new EventDelegate.Callback(this.OnButtonClick));
		EventDelegate.Add(this.btnExplain.onClick, new EventDelegate.Callback(this.OnButtonClick));
		EventDelegate.Add(this.btnRequestDonation.onClick, new EventDelegate.Callback(this.OnButtonClick));
	}

	public void OnButtonClick()
	{
		UIButton current = UIButton.current;
		if (current == this.m_backButton)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildMercenDonationWindow, true);
		}
		else if (current == this.btnRank)
		{
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Function locked, stay tuned!", 0);
		}
		else if (current == this.btnExplain)
		{
			this.explainTips.SetData();
		}
		else if (current == this.btnRequestDonation)
		{
			if (this.daontaionCD > 0)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Cooling down, please try again later", 0);
				return;
			}
			if (HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenHunNetData.Count == 0)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have no Merc Soul", 0);
				return;
			}
			// Reached only when not cooling down and at least one mercenary soul is held.
			HKEventSystem.getInstance().broadcastEvent(1141, new object[]
			{
				2
			});
		}
	}

	/// <summary>
	/// Each orderby becomes a separate stable sort, so the last one is the main key. Full requests
	/// come first, then the player's own, then lower lastTime, then lower mercenHunId.
	/// </summary>
	public void SetData(List<GuildMercenDonationItemModel> list)
	{
		if (list.Count > 1)
		{
			int heroId = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id;
			list = (from l in list
			orderby l.mercenHunId
			orderby l.lastTime
			orderby l.roleId == heroId descending
			orderby l.donationNum >= l.needNum descending
			select l).ToList<GuildMercenDonationItemModel>();
		}
		this.labelNoMess.gameObject.SetActive(list.Count == 0);
		// The wrap may bind new row objects when data is set, so the callbacks are set again on
		// every row after each call.
		this.m_wrap.setData(list.ConvertAll<object>((GuildMercenDonationItemModel l) => l));
		List<BaseListItem> itemList = this.m_wrap.getItemList();
		for (int i = 0; i < itemList.Count; i++)
		{
			HKGuildMercenDonationItem hkguildMercenDonationItem = itemList[i] as HKGuildMercenDonationItem;
			hkguildMercenDonationItem.OnDonationClick = new HKGuildMercenDonationItem.OnDonationDelegate(this.OnAgreeClick);
			hkguildMercenDonationItem.OnReceivClick = new HKGuildMercenDonationItem.OnReceiveDelegate(this.OnRefuseClick);
		}
	}

	/// <summary>
	/// Also turns on the request button's tip only when no cooldown is running and a soul is held.
	/// </summary>
	public void ChangeDonationCD(int cd)
	{
		this.daontaionCD = cd;
		this.btnRequestDonation.GetComponent<HKUIButton>().IsShowTips = (cd <= 0 && HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenHunNetData.Count > 0);
		this.labelDonationCD.gameObject.SetActive(cd > 0);
		// Cancels any earlier countdown first, so that two repeating invokes never tick together
		// and halve the time.
		this.StopTime();
		if (cd > 0)
		{
			this.labelDonationCD.text = CommonTools.GetMinTypeBySecond(cd);
			base.InvokeRepeating("UpdatePassTime", 0f, 1f);
		}
	}

	public void ChangeFatigueNum()
	{
		int guildMercenHunFatigueNum = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GuildMercenHunFatigueNum;
		// The count uses colour aa1236 once it reaches gmc_tired_value, and 2fdcd6 below it.
		this.labelFatigueNum.text = string.Format("[7eadb8]Donation Fatigue: [{2}]{0}/{1}[-]", guildMercenHunFatigueNum, HKGameParam.gmc_tired_value, (guildMercenHunFatigueNum >= HKGameParam.gmc_tired_value) ? "aa1236" : "2fdcd6");
		this.labelFatigueNum.gameObject.SetActive(true);
	}

	/// <summary>
	/// Refreshes only the first entry whose id matches; an unknown id does nothing.
	/// </summary>
	public void UpdateItem(int id)
	{
		List<object> dataList = this.m_wrap.GetDataList();
		for (int i = 0; i < dataList.Count; i++)
		{
			GuildMercenDonationItemModel guildMercenDonationItemModel = dataList[i] as GuildMercenDonationItemModel;
			if (guildMercenDonationItemModel.id == id)
			{
				this.m_wrap.RefReshItem(guildMercenDonationItemModel);
				break;
			}
		}
	}

	/// <summary>
	/// Removes the entry with the given id and re-sorts the rest. Type 1 and type 2 each first call
	/// a different soul-list manager method with its mercenHunId, and other types only remove it.
	/// </summary>
	public void DeleteItem(int id, int type)
	{
		List<object> dataList = this.m_wrap.GetDataList();
		GuildMercenDonationItemModel guildMercenDonationItemModel = null;
		bool flag = false;
		for (int i = 0; i < dataList.Count; i++)
		{
			guildMercenDonationItemModel = (dataList[i] as GuildMercenDonationItemModel);
			if (guildMercenDonationItemModel.id == id)
			{
				flag = true;
				break;
			}
		}
		// The flag matters because, when no id matches, the loop leaves the last entry in the
		// variable.
		if (flag && guildMercenDonationItemModel != null)
		{
			if (type != 1)
			{
				if (type == 2)
				{
					HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().ReceiveGuildMercenHunBack(guildMercenDonationItemModel.mercenHunId);
				}
			}
			else
			{
				HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().DonationMercenHunGetReward(guildMercenDonationItemModel.mercenHunId);
			}
			dataList.Remove(guildMercenDonationItemModel);
			this.SetData(dataList.ConvertAll<GuildMercenDonationItemModel>((object l) => (GuildMercenDonationItemModel)l));
		}
	}

	/// <summary>
	/// Appends to the wrap's data and re-sorts through SetData, so the new entry lands at its
	/// sorted place, not at the end.
	/// </summary>
	public void AddItem(GuildMercenDonationItemModel model)
	{
		List<object> dataList = this.m_wrap.GetDataList();
		dataList.Add(model);
		this.SetData(dataList.ConvertAll<GuildMercenDonationItemModel>((object l) => (GuildMercenDonationItemModel)l));
	}

	private void OnAgreeClick(GuildMercenDonationItemModel model)
	{
		HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().DonationGuildMercenHun(model);
	}

	private void OnRefuseClick(GuildMercenDonationItemModel model)
	{
		HKRequestManager.getInstance().ReceiveGuildMercenHun(model.id);
	}

	/// <summary>
	/// The label shows the value and then decrements it: with a cooldown of 3 it shows 3, 2, 1 on
	/// the first three ticks and hides on the fourth, where the count is 0.
	/// </summary>
	private void UpdatePassTime()
	{
		if (this.daontaionCD > 0)
		{
			this.labelDonationCD.text = CommonTools.GetMinTypeBySecond(this.daontaionCD);
			this.daontaionCD--;
		}
		else if (this.daontaionCD <= 0)
		{
			this.labelDonationCD.gameObject.SetActive(false);
			this.StopTime();
		}
	}

	public void StopTime()
	{
		base.CancelInvoke("UpdatePassTime");
	}
}
