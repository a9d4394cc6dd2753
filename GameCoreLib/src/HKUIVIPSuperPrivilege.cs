/*
 * Shows the VIP daily-reward tab for one VIP level at a time and lets the player browse levels
 * with the up and next buttons. SetData reads the hero's VIP level and opens on that level, or on
 * level 1 when the hero has none. Refersh fills the reward grid and the description table from
 * that level's table_vip row. It hides a step button at the lowest or highest level and chooses
 * between the receive button, the recharge button and the received label. It also sets red point
 * slot 1 from whether the hero's own level reward has been taken.
 */
using UnityEngine;
using System;

/// <summary>
/// VIP超级特权
/// </summary>
public class HKUIVIPSuperPrivilege : HKUIVIPBase
{

	[SerializeField]
	public UILabel vipLevel;
	[SerializeField]
	public UITable myTable;
	[SerializeField]
	public GameObject temp;
	[SerializeField]
	public UILabel viplevelDes;
	[SerializeField]
	public UIGrid rewardGrid;
	[SerializeField]
	public GameObject rewardItem;
	[SerializeField]
	public UILabel hasReceive;
	[SerializeField]
	public UIButton receiveBtn;
	[SerializeField]
	public UIButton rechargeBtn;
	[SerializeField]
	public UIButton upBtn;
	[SerializeField]
	public UIButton nextBtn;
	/// <summary>
	/// myVip is the hero's real level; showVip is the level on screen, which moves as the player
	/// browses and stays 0 until SetData runs.
	/// </summary>
	int myVip = 0;
	int showVip = 0;
	table_vip showData;
	void Start()
	{
		// All four buttons share one handler, and OnBtnClick tells them apart through
		// UIButton.current.
		EventDelegate.Add(receiveBtn.onClick, OnBtnClick);
		EventDelegate.Add(upBtn.onClick, OnBtnClick);
		EventDelegate.Add(nextBtn.onClick, OnBtnClick);
		EventDelegate.Add(rechargeBtn.onClick, OnBtnClick);
	}

	void OnBtnClick()
	{
		UIButton btn = UIButton.current;
		if (btn == receiveBtn)//领取
		{
			// Only sends the request; nothing here refreshes the panel.
			HKRequestManager.getInstance().VipReceiveDayReward();

		}
		else if (btn == upBtn)//上一级
		{
			UpBtnClick();

		}
		else if (btn == nextBtn)//下一级
		{
			NextBtnClick();

		}
		else if (btn == rechargeBtn)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RechargeWindow, false);
		}
	}
	public override void SetData()
	{
		myVip = (int)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel;
		// A hero at level 0 is shown level 1, the same floor UpBtnClick keeps. Example: myVip 0
		// gives showVip 1, which is above myVip, so Refersh shows the recharge button.
		if (myVip == 0)
		{
			showVip = 1;
		}
		else
		{
			showVip = myVip;
		}
		showData = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetVipModelByLevel(showVip);
		Refersh(showData);
	}
	/// <summary>
	/// 点击左按钮
	/// </summary>
	public void UpBtnClick()
	{
		if (showVip <= 1)
		{
			return;
		}

		showVip--;
		showData = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetVipModelByLevel(showVip);
		Refersh(showData);
	}
	/// <summary>
	/// 点击右按钮
	/// </summary>
	public void NextBtnClick()
	{
		// The upper bound comes from the table's max level, so adding levels to the data needs no
		// code change.
		if (showVip >= DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetMaxVipLevel())
		{
			return;
		}
		showVip++;
		showData = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetVipModelByLevel(showVip);
		Refersh(showData);
	}

	public override void RefershForBack()
	{
		// Reloads the row for showVip rather than myVip, so the level being browsed is kept.
		showData = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetVipModelByLevel(showVip);
		Refersh(showData);
	}

	void Refersh(table_vip data)
	{
		viplevelDes.text = string.Format(HKI18NDefine.VipTitle2, data.vip_level);
		vipLevel.text = showVip.ToString();
		if (data.DayRewards.Count > 0)
		{
			// The grid's item list is fetched once and each reward draws an object from it.
			// UnActiveUnuseItem then gets the list, and Reposition lays out the result.
			var itemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(rewardGrid.gameObject);
			for (int j = 0; j < data.DayRewards.Count; j++)
			{
				GameObject tempItem = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(itemList, rewardGrid.gameObject, rewardItem);
				HKDarkTowerFloorRewardItem rIt = tempItem.GetComponent<HKDarkTowerFloorRewardItem>();
				RewardItem t = data.DayRewards[j];
				rIt.SetData(t, 0);
				// Assigning onClick, rather than adding to it, leaves one handler on a reused
				// item.
				UIEventListener.Get(tempItem).onClick = onClickItem;
			}
			HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(itemList);
			rewardGrid.Reposition();
		}

		if (data.VipDes.Count > 0)
		{
			var itemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(myTable.gameObject);
			for (int j = 0; j < data.VipDes.Count; j++)
			{
				GameObject tempItem = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(itemList, myTable.gameObject, temp);

				var s = data.VipDes[j];
				tempItem.GetComponent<UILabel>().text = s;

			}
			HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(itemList);
			myTable.Reposition();
		}
		// At level 1 the up button hides, and at the table's max level the next button hides.
		if (data.vip_level == 1)
		{
			upBtn.gameObject.SetActive(false);
		}
		else
		{
			upBtn.gameObject.SetActive(true);
		}
		if (data.vip_level == DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetMaxVipLevel())
		{
			nextBtn.gameObject.SetActive(false);
		}
		else
		{
			nextBtn.gameObject.SetActive(true);
		}

		// Below the hero's level everything is hidden (3). At the hero's level it shows receive
		// (0) or received (2), depending on hasReceiveDayReward. Above it, recharge (1) is shown.
		// Example: myVip 3 and showVip 5 gives ShowBtn(1).
		if (showVip < myVip)
		{
			ShowBtn(3);
		}
		else if (showVip == myVip)//等于
		{
			if (HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasReceiveDayReward.Contains(showVip))//已领取
			{
				ShowBtn(2);
			}
			else
			{
				ShowBtn(0);
			}
		}
		else//未开启
		{
			ShowBtn(1);
		}
		ShowPoint();
	}

	void ShowPoint()
	{
		// The red point depends on the hero's own level, not on showVip. It is on only when myVip
		// > 0 and that level's reward is not in hasReceiveDayReward.
		if (myVip > 0)
		{
			if (HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasReceiveDayReward.Contains(myVip))
			{
				HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().RefershRedPoint(1, false);
			}
			else
			{
				HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().RefershRedPoint(1, true);
			}
		}
		else
		{
			HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().RefershRedPoint(1, false);
		}
	}

	/// <summary>
	/// type=0可领取type=1未开启vip type=2已领取 type=3全部隐藏
	/// </summary>
	/// <param name="type"></param>
	void ShowBtn(int type)
	{
		if (type == 0)
		{
			receiveBtn.gameObject.SetActive(true);
			rechargeBtn.gameObject.SetActive(false);
			hasReceive.gameObject.SetActive(false);
		}
		else if (type == 1)
		{
			receiveBtn.gameObject.SetActive(false);
			rechargeBtn.gameObject.SetActive(true);
			hasReceive.gameObject.SetActive(false);
		}
		else if (type == 2)
		{
			receiveBtn.gameObject.SetActive(false);
			rechargeBtn.gameObject.SetActive(false);
			hasReceive.gameObject.SetActive(true);
		}
		else if (type == 3)
		{
			receiveBtn.gameObject.SetActive(false);
			rechargeBtn.gameObject.SetActive(false);
			hasReceive.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 当tab被选中时被调用 
	/// </summary>
	/// <param name="_index"></param>
	public override void SetIndex(int _index)
	{
		base.SetIndex(_index);
	}
	void onClickItem(GameObject go)
	{
		HKDarkTowerFloorRewardItem rIt = go.GetComponent<HKDarkTowerFloorRewardItem>();
		// Clicked objects without the reward component are ignored.
		if (rIt != null)
		{
			var rewarditem =  rIt.rewardItem;
			CommonTools.ShowItemInfoWindow(rewarditem.itemId);
		}
	}
}
