/*
 * Shows the gift bag of huodongID and its claim state. SetData lists the bag's rewards in pooled
 * grid items, then sets the button from libaoZhuangTai. A value of 0 shows a disabled receive
 * button, 1 shows an enabled one, and 2 hides the button and shows hasReceive. Any other value
 * leaves receiveBtn as it was. The receive button sends a claim request. The recharge button opens
 * the recharge window only when the hero level reaches the module's unlock level.
 */
using UnityEngine;
using System.Collections.Generic;

public class HKGrandEventPackagerUI : MonoBehaviour {
	public UITexture leftIcon;
	public UISprite worldSprite;
	public UILabel desLabel;
	public UIGrid Grid;
	public GameObject Clone;
	public GameObject hasReceive;
	public UIButton receiveBtn;
	public UIButton rechargeBtn;

	/// <summary>
	/// Both buttons share OnClick, which tells them apart through UIButton.current.
	/// </summary>
	void Awake(){
		EventDelegate.Add (receiveBtn.onClick, OnClick);
		EventDelegate.Add (rechargeBtn.onClick, OnClick);
	}

	private void OnClick(){
		UIButton btn = UIButton.current;
		if (btn == receiveBtn)
			HKRequestManager.getInstance().GetSDPackageReward();
		else if(btn == rechargeBtn){
			// Example: at hero level 20 with an unlock_level of 25, a tip naming the module is
			// shown instead of the window.
			int loide = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
			var info = DataBaseManager<HKModuleOpenManager,table_model_open>.GetInstance().GetModuleOpenDataByModuleId (HKModuleDefine.moduleType.Recharge);
			int need = info.unlock_level;
			if (loide >= need) {
				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RechargeWindow,false);
			}else{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format(HKI18NDefine.VipTitle5,info.model_name_i18n), 0);
			}
		}
	}

	public void SetData(){
		// With no event set, the panel is left untouched.
		if (HKSingletonInst<HKGrandEventManager>.GetInstance().huodongID == -1)
			return;
		var data = DataBaseManager<ActivityFestivalGiftbagManager,table_activity_festival_giftbag>.GetInstance ().GetDataById (HKSingletonInst<HKGrandEventManager>.GetInstance().huodongID);
		if (data == null)
			return;
		if (data.Rewards.Count > 0) {
			List<GameObject> list_go = HKSingletonInst<HKNGUIGridTools>.GetInstance ().GetCanUseItemList (Grid.gameObject);
			for (int i = 0; i < data.Rewards.Count; i++) {
				var go = HKSingletonInst<HKNGUIGridTools>.GetInstance ().GetNewItemObj (list_go, Grid.gameObject, Clone);
				var item = go.GetComponent<HKDarkTowerFloorRewardItem> ();
				item.SetData (data.Rewards [i], 0);
				// Clicking a reward opens its item info window.
				UIEventListener.Get (go).onClick = RewardItemClick;
			}
			HKSingletonInst<HKNGUIGridTools>.GetInstance ().UnActiveUnuseItem (list_go);
			Grid.Reposition ();
		}
		// Hidden on every call, so only state 2 shows it.
		hasReceive.SetActive (false);
		if (HKSingletonInst<HKGrandEventManager>.GetInstance ().libaoZhuangTai == 0) {
			receiveBtn.gameObject.SetActive (true);
			CommonTools.SetBtnState(receiveBtn, false);
		} else if (HKSingletonInst<HKGrandEventManager>.GetInstance ().libaoZhuangTai == 1) {
			receiveBtn.gameObject.SetActive (true);
			CommonTools.SetBtnState(receiveBtn, true);
		} else if (HKSingletonInst<HKGrandEventManager>.GetInstance ().libaoZhuangTai == 2) {
			hasReceive.SetActive (true);
			receiveBtn.gameObject.SetActive (false);
		}
		// A limit_diamond of exactly 1 uses its own text; any other value is formatted into
		// SdhdPackageDes.
		if (data.limit_diamond == 1)
			desLabel.text = HKI18NDefine.SdhdPackageDes1;
		else
			desLabel.text = string.Format (HKI18NDefine.SdhdPackageDes, data.limit_diamond);
	}

	/// <summary>
	/// 点击事件
	/// </summary>
	/// <param name="obj">Object.</param>
	private void RewardItemClick(GameObject obj){
		// Objects without the reward component are ignored; otherwise the info window opens for
		// the reward's itemId.
		var item = obj.GetComponent<HKDarkTowerFloorRewardItem>();
		if(item != null)
		{
			var rewardItem = item.rewardItem;
			CommonTools.ShowItemInfoWindow(rewardItem.itemId);
		}
	}
}
