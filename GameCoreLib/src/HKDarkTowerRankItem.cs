/*
 * Draws one dark tower reward row, which shows either a rank bracket or a floor range along with
 * its rewards. Each SetData overload stores its source record and uses isList to pick which title
 * label shows. It then fills the reward grid through CloneRewardItem, which reuses existing
 * children before adding new ones from the rewardItem template. Clicking a reward opens the item
 * info window for that reward's item id.
 */
using UnityEngine;

public class HKDarkTowerRankItem : MonoBehaviour
{
	public UISprite selected;
	public UILabel title1;
	public UILabel title_reward;
	public UILabel title2;
	public GameObject rewardItem;
	public UIGrid rewardList;

	public HKDarkTowerRankInfo rankinfo;

	public HKDarkTowerFloorInfo floorInfo;

	/// <summary>
	/// With isList true, the bracket goes in title2 and the highlight is off. With isList false, it
	/// goes in title1 as the player's current bracket and the highlight is on. A bracket whose
	/// bounds match, such as 5 to 5, uses the single-rank text with only min_rank.
	/// </summary>
	public void SetData(HKDarkTowerRankInfo _info, bool isList)
	{
		rankinfo = _info;
		if (isList)
		{
			if (rankinfo.min_rank == rankinfo.max_rank)
			{
				title1.gameObject.SetActive(false);
				title2.gameObject.SetActive(true);
				title2.text = (string.Format(HKI18NDefine.dijiming, rankinfo.min_rank));
			}
			else
			{
				title1.gameObject.SetActive(false);
				title2.gameObject.SetActive(true);
				title2.text = (string.Format(HKI18NDefine.paiming, rankinfo.min_rank, rankinfo.max_rank));
			}
			selected.gameObject.SetActive(false);
		}
		else
		{
			if (rankinfo.min_rank == rankinfo.max_rank)
			{
				title2.gameObject.SetActive(false);
				title1.gameObject.SetActive(true);
				title1.text = (string.Format(HKI18NDefine.dangqianpaimingdijiming, rankinfo.min_rank));
			}
			else
			{
				title2.gameObject.SetActive(false);
				title1.gameObject.SetActive(true);
				title1.text = (string.Format(HKI18NDefine.dangqianpaiming, rankinfo.min_rank, rankinfo.max_rank));
			}
			selected.gameObject.SetActive(true);
		}
		title_reward.text = HKI18NDefine.huodepaimingjiangli;
		// Rewards are written by index, so child i of the grid holds reward i. Children past the
		// reward count are hidden: 4 children and 2 rewards hide children 2 and 3. An empty reward
		// list leaves existing children untouched.
		if (rankinfo.rewardList.Count > 0)
		{
			int i;
			for (i = 0; i < rankinfo.rewardList.Count; i++)
			{
				CloneRewardItem(rankinfo.rewardList[i], i);
			}
			if (rewardList.GetChildList().Count > rankinfo.rewardList.Count)
			{
				for (i = rankinfo.rewardList.Count; i < rewardList.GetChildList().Count; i++)
				{
					rewardList.GetChild(i).gameObject.SetActive(false);
				}
			}
			rewardList.Reposition();
		}
	}

	/// <summary>
	/// Floor ranges always use the two-bound texts and have no single-floor case.
	/// </summary>
	public void SetData(HKDarkTowerFloorInfo _info, bool isList)
	{
		floorInfo = _info;
		if (isList)
		{
			title1.gameObject.SetActive(false);
			title2.gameObject.SetActive(true);
			title2.text = (string.Format(HKI18NDefine.tongguoceng, floorInfo.min_floor, floorInfo.max_floor));
			selected.gameObject.SetActive(false);
		}
		else
		{
			title2.gameObject.SetActive(false);
			title1.gameObject.SetActive(true);
			title1.text = (string.Format(HKI18NDefine.dangqiantongguancengshu, floorInfo.min_floor, floorInfo.max_floor));
			selected.gameObject.SetActive(true);
		}
		title_reward.text = HKI18NDefine.huodetongguanjiangli;
		if (floorInfo.rewardList.Count > 0)
		{
			int i;
			for (i = 0; i < floorInfo.rewardList.Count; i++)
			{
				CloneRewardItem(floorInfo.rewardList[i], i);
			}
			if (rewardList.GetChildList().Count > floorInfo.rewardList.Count)
			{
				for (i = floorInfo.rewardList.Count; i < rewardList.GetChildList().Count; i++)
				{
					rewardList.GetChild(i).gameObject.SetActive(false);
				}
			}
			rewardList.Reposition();
		}
	}

	/// <summary>
	/// Reuses the child at index when the grid has one and otherwise instantiates the template. The
	/// item is reactivated because an earlier call may have hidden it. The click handler is
	/// assigned rather than added, so repeated calls do not stack handlers.
	/// </summary>
	private void CloneRewardItem(RewardItem item, int index)
	{
		GameObject gameObject = null;
		if (rewardList.GetChildList().Count > index)
		{
			gameObject = rewardList.GetChild(index).gameObject;
		}
		else
		{
			gameObject = NGUITools.AddChild(rewardList.gameObject, rewardItem);
		}
		gameObject.SetActive(true);
		HKDarkTowerFloorRewardItem component = gameObject.GetComponent<HKDarkTowerFloorRewardItem>();
		component.SetData(item, 0);
		UIEventListener.Get(gameObject).onClick = RewardItemClick;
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
