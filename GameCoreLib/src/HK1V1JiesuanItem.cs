/*
 * Fills a 1v1 result panel from an HK1V1JiesuanInfo and then reveals its pieces one by one.
 * SetData first hides every assigned object in shouldShow and queues it into show. It then creates
 * one reward cell per reward and appends those cells, so the rewards appear after the fixed
 * pieces. ShowStart then activates the queued objects in order, 0.3 seconds apart, and invokes the
 * close callback after the last one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HK1V1JiesuanItem : MonoBehaviour
{
	public UILabel role1Name;
	public UILabel role1Hp;
	public UILabel role2Name;
	public UILabel role2Hp;
	public UILabel time;
	private HK1V1JiesuanInfo info;
	public List<GameObject> shouldShow;
	private List<GameObject> show = new List<GameObject>();
	private List<RewardItem> rewards = new List<RewardItem>();
	public UIGrid rewardGrid;
	public GameObject rewardClone;
	private int showNum;
	private Action CloseAction;

	private void InitShow()
	{
		this.show.Clear();
		if (this.shouldShow.Count > 0)
		{
			for (int i = 0; i < this.shouldShow.Count; i++)
			{
				GameObject gameObject = this.shouldShow[i];
				if (gameObject != null)
				{
					gameObject.SetActive(false);
					this.show.Add(gameObject);
				}
			}
		}
	}

	public void SetData(HK1V1JiesuanInfo _info, Action _action)
	{
		// A null action keeps whatever callback an earlier SetData call stored.
		if (_action != null)
		{
			this.CloseAction = _action;
		}
		this.InitShow();
		this.role1Name.text = _info.role1Name;
		// {0:P} formats the HP as a percentage, so the value is read as a fraction: 0.5 shows as
		// 50.00% under the invariant culture.
		this.role1Hp.text = string.Format("{0:P}", _info.role1Hp);
		this.role2Name.text = _info.role2Name;
		this.role2Hp.text = string.Format("{0:P}", _info.role2Hp);
		this.time.text = _info.time;
		this.info = _info;
		if (this.info.rewards.Count > 0)
		{
			this.rewards = this.info.rewards;
			List<GameObject> canUseItemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(this.rewardGrid.gameObject);
			for (int i = 0; i < this.info.rewards.Count; i++)
			{
				GameObject newItemObj = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(canUseItemList, this.rewardGrid.gameObject, this.rewardClone);
				HKDarkTowerFloorRewardItem component = newItemObj.GetComponent<HKDarkTowerFloorRewardItem>();
				component.SetData(this.info.rewards[i], 0);
				UIEventListener.Get(newItemObj).onClick = new UIEventListener.VoidDelegate(this.RewardItemClick);
				newItemObj.gameObject.SetActive(false);
				this.show.Add(newItemObj);
			}
			HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(canUseItemList);
			this.rewardGrid.Reposition();
		}
		this.showNum = this.show.Count<GameObject>();
		this.ShowStart();
	}

	private void ShowStart()
	{
		// When there is nothing to reveal, no timer starts, so CloseAction is never invoked.
		if (this.showNum > 0)
		{
			vp_Timer.In(0.3f, delegate()
			{
				// show.Count - showNum turns the countdown into an index: with 5 items, showNum 5
				// picks index 0 and showNum 1 picks index 4.
				this.show[this.show.Count - this.showNum].SetActive(true);
				// An object named exactly VS pops in from double size down to normal size over 0.3
				// seconds.
				if (this.show[this.show.Count - this.showNum].name == "VS")
				{
					this.show[this.show.Count - this.showNum].transform.localScale = new Vector3(2f, 2f, 2f);
					TweenScale.Begin(this.show[this.show.Count - this.showNum], 0.3f, Vector3.one);
				}
				this.showNum--;
				if (this.showNum > 0)
				{
					this.ShowStart();
				}
				else if (this.CloseAction != null)
				{
					this.CloseAction();
				}
			}, null);
		}
	}

	private void RewardItemClick(GameObject obj)
	{
		HKDarkTowerFloorRewardItem component = obj.GetComponent<HKDarkTowerFloorRewardItem>();
		if (component != null)
		{
			RewardItem rewardItem = component.rewardItem;
			CommonTools.ShowItemInfoWindow(rewardItem.itemId);
		}
	}
}
