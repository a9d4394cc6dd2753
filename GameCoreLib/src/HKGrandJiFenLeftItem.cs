/*
 * One reward tier row: it lists the tier's rewards and score, and shows exactly one marker by
 * comparing the score with HKGrandEventManager.nowJifen and hasReceiveId.
 */
using UnityEngine;
using System.Collections.Generic;

public class HKGrandJiFenLeftItem : MonoBehaviour {
	public UILabel DesLabel;
	public UIGrid Grid;
	public GameObject Clone;
	public GameObject dontReceive;
	public UIButton receiveBtn;
	public GameObject hasReceive;
	private table_activity_festival_score_reward nowData;
	private bool ifhasReceive = false;
	void Awake(){
		EventDelegate.Add (receiveBtn.onClick, OnClick);
	}

	private void OnClick(){
		// Claims the tier by nowData.id, so SetData must have run first.
		HKRequestManager.getInstance ().ReceiveSDJifenReward (nowData.id);
	}

	public void SetData(table_activity_festival_score_reward data){
		// Null data leaves the row as it was.
		if (data == null)
			return;
		nowData = data;
		if (data.Rewards.Count > 0) {
			List<GameObject> list_go = HKSingletonInst<HKNGUIGridTools>.GetInstance ().GetCanUseItemList (Grid.gameObject);
			for (int i = 0; i < data.Rewards.Count; i++) {
				var go = HKSingletonInst<HKNGUIGridTools>.GetInstance ().GetNewItemObj (list_go, Grid.gameObject, Clone);
				var item = go.GetComponent<HKDarkTowerFloorRewardItem> ();
				item.SetData (data.Rewards [i], 0);
				UIEventListener.Get (go).onClick = RewardItemClick;
			}
			HKSingletonInst<HKNGUIGridTools>.GetInstance ().UnActiveUnuseItem (list_go);
			Grid.Reposition ();
		}
		DesLabel.text = string.Format (HKI18NDefine.SdhdJifenDes, data.score);
		// All three markers are hidden first, so the branches below show exactly one.
		dontReceive.SetActive (false);
		receiveBtn.gameObject.SetActive (false);
		hasReceive.SetActive (false);
		// Example: with score 100 and nowJifen 120, hasReceive shows if the id is in hasReceiveId
		// and the receive button shows otherwise; with nowJifen 80, dontReceive shows.
		if (data.score <= HKSingletonInst<HKGrandEventManager>.GetInstance ().nowJifen) {
			if (HKSingletonInst<HKGrandEventManager>.GetInstance ().hasReceiveId.Count > 0) {
				foreach (var item in HKSingletonInst<HKGrandEventManager>.GetInstance ().hasReceiveId) {
					if (item == data.id) {
						hasReceive.SetActive (true);
						return;
					}
				}
			}
			receiveBtn.gameObject.SetActive (true);

		} else {
			dontReceive.SetActive (true);
		}
	}

	/// <summary>
	/// 点击事件
	/// </summary>
	/// <param name="obj">Object.</param>
	private void RewardItemClick(GameObject obj){
		var item = obj.GetComponent<HKDarkTowerFloorRewardItem>();
		if(item != null)
		{
			var rewardItem = item.rewardItem;
			CommonTools.ShowItemInfoWindow(rewardItem.itemId);
		}
	}
}
