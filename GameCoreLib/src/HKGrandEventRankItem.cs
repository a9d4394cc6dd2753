/*
 * Fills one rank slot: its reward grid from the given list and its name label from
 * HKGrandEventManager.rankDic, looked up by the slot's ranking number.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class HKGrandEventRankItem : MonoBehaviour {
	public UIGrid Grid;
	public GameObject Clone;
	public UILabel namelabel;


	/// <summary>
	/// Rewards are drawn from pooled grid children, and leftovers from a longer earlier list are
	/// hidden.
	/// </summary>
	public void SetData(List<RewardItem> rewards,int Ranking){
		if (rewards.Count > 0) {
			List<GameObject> list_go = HKSingletonInst<HKNGUIGridTools>.GetInstance ().GetCanUseItemList (Grid.gameObject);
			for (int i = 0; i < rewards.Count; i++) {
				var go = HKSingletonInst<HKNGUIGridTools>.GetInstance ().GetNewItemObj (list_go, Grid.gameObject, Clone);
				var item = go.GetComponent<HKDarkTowerFloorRewardItem> ();
				item.SetData (rewards [i], 0);
				UIEventListener.Get (go).onClick = RewardItemClick;
			}
			HKSingletonInst<HKNGUIGridTools>.GetInstance ().UnActiveUnuseItem (list_go);
			Grid.Reposition ();
		}
		// Rank 1 shows the stored name only when it equals the hero's own name, and the SdhdBaoMi
		// text otherwise. Other ranks show the stored name as it is. A rank missing from rankDic
		// shows the fixed Unranked text.
		if (HKSingletonInst<HKGrandEventManager>.GetInstance ().rankDic.Keys.Contains (Ranking)) {
			if (Ranking == 1) {
				var mename = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.m_name_i18n;
				if (mename.Equals (HKSingletonInst<HKGrandEventManager>.GetInstance ().rankDic [Ranking]))
					namelabel.text = HKSingletonInst<HKGrandEventManager>.GetInstance ().rankDic [Ranking];
				else
					namelabel.text = HKI18NDefine.SdhdBaoMi;
			}else
				namelabel.text = HKSingletonInst<HKGrandEventManager>.GetInstance ().rankDic [Ranking];
		} else {
			namelabel.text = "Unranked";
		}
	}

	/// <summary>
	/// 点击事件
	/// </summary>
	/// <param name="obj">Object.</param>
	private void RewardItemClick(GameObject obj){
		// Opens the item info window for the clicked reward; objects without the component are
		// ignored.
		var item = obj.GetComponent<HKDarkTowerFloorRewardItem>();
		if(item != null)
		{
			var rewardItem = item.rewardItem;
			CommonTools.ShowItemInfoWindow(rewardItem.itemId);
		}
	}
}
