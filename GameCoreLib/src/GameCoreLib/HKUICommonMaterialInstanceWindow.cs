/*
 * Drives a modal window for one material-instance activity. SetData takes an activity id, marks a
 * per-account PlayerPrefs key and fills the left panel with the icon, pooled difficulty entries,
 * and the VIP and entry-count labels. Building the difficulty list auto-selects an entry, and each
 * selection rebuilds the right panel: level requirement, activity texts, pooled reward icons and
 * the optional Saodang cost item. The three buttons share one handler that routes to the
 * buy-entries, Saodang and enter requests. Each request runs level, state, remaining-entry and
 * item checks before anything is sent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameCoreLib {
		[HKUITypeDefine(WindowType = HKUIDefine.WindowType.CommonMaterialInstance, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
        public class HKUICommonMaterialInstanceWindow : HKUIWindowBase, HKGuideCommpant {
			//功能区#region 独立变量
			public UnityEngine.GameObject closeObj;
			public UIButton btnClose;
			public UISprite spriteIcon;
			public UIGrid gridDifficulty;
			public UnityEngine.GameObject itemDifficultyPrefab;
			public UIScrollBar difficultyScrollBar;
			public UILabel labelVIPAddNum;
			public UILabel labelEnterNum;
			public UIButton btnAddNum;
			public UILabel labelOpenLevel;
			public UILabel labelActivityPlayerNum;
			public UILabel labelActivityTime;
			public UILabel labelActivityDes;
			public UIGrid gridReward;
			public UnityEngine.GameObject itemRewardPrefab;
			public UIScrollBar rewardScrollBar;
			public UnityEngine.GameObject saodangObj;
			public HKUIItem itemSaodang;
			public UIToggle toggleSaodang;
			public UIButton btnSaodang;
			public UIButton btnEnter;

			private int currActivityId;
			private table_activity _currActivityData;
			/// <summary>
			/// Re-fetches the table row whenever the cache is empty or holds another id, so
			/// assigning currActivityId is enough to switch data.
			/// </summary>
			private table_activity currActivityData {
				get {
					if (_currActivityData == null || _currActivityData.id != currActivityId) {
						_currActivityData = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance ().GetActivityById (currActivityId);
					}
					return _currActivityData;
				}
			}

			/// <summary>
			/// Entries are reused across SetData calls: index i shows list row i, and surplus
			/// entries are hidden rather than destroyed.
			/// </summary>
			private List<HKUICommonMaterialInstanceItem> difficultyItems = new List<HKUICommonMaterialInstanceItem> ();
			private List<HKUIItem> rewardItems = new List<HKUIItem> ();

			/// <summary>
			/// The selected difficulty entry. SetRightData, SetSaodang, RequestEnter and
			/// RequestSaodang all read its data, so each of them needs a selection to exist.
			/// </summary>
			private HKUICommonMaterialInstanceItem currItem;

			/// <summary>
			/// Both guide callbacks do nothing; the window only registers itself with
			/// HKGuideManager in Awake.
			/// </summary>
			void HKGuideCommpant.GuideProgress (HKGuideBaseData _baseData) {
			}

			void HKGuideCommpant.GuideClear () {
			}

			//功能区#region MonoBehaviour methods
			private void Awake () {
				// Listeners are attached once here, so reopening the window or calling SetData
				// again does not add duplicate handlers.
				HKSingletonMonoBehaviour<HKGuideManager>.GetInstance ().Register (this, gameObject, GetType ().FullName);
				UIEventListener.Get (closeObj).onClick += OnCloseWin;
				UIEventListener.Get (btnClose.gameObject).onClick += OnCloseWin;
				EventDelegate.Add (btnAddNum.onClick, OnBtnClick);
				EventDelegate.Add (btnSaodang.onClick, OnBtnClick);
				EventDelegate.Add (btnEnter.onClick, OnBtnClick);
			}

			//独立功能区#region 重载方法
			public override void OnOpen () {
				base.OnOpen ();
				// Every open clears the toggle, so the diamond confirmation for Saodang is asked
				// again until the player ticks it.
				toggleSaodang.value = false;
			}

			public override void OnClose () {
				base.OnClose ();
				// Only the riftSingle activity resets its red-dot state when the window closes.
				if (currActivityId == HKCommonMaterialInstanceDefine.riftSingleActivityId) {
					DataBaseManager<HKJingJiChangDataManager, table_xianxue_rank_reward>.GetInstance ().ResetDuoBaoWinSingleItemRed (HKModuleDefine.moduleType.RiftSingle);
				}
			}

			private void OnCloseWin (GameObject go) {
				HKMercenNetData.CloseChildWin (HKUIDefine.WindowType.CommonMaterialInstance);
			}

			private void OnBtnClick () {
				// UIButton.current tells which of the three buttons raised this shared handler.
				var btn = UIButton.current;
				if (btn == btnAddNum) {
					RequestBuyEnterNum ();
				} else if (btn == btnSaodang) {
					RequestSaodang ();
				} else if (btn == btnEnter) {
					RequestEnter ();
				}
			}

			public void SetData (int _activityId) {
				currActivityId = _activityId;
				// currActivityId must be assigned first because currActivityData reads it.
				SetTitle ((HKModuleDefine.moduleType)currActivityData.activity_model_id);

				var accountData = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().Hero.LocalId;
				var moduleOpenData = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance ().GetModuleOpenDataByModuleId ((HKModuleDefine.moduleType)currActivityData.activity_model_id);
				// The key joins "Model", hero LocalId, module id and window id with no separator.
				// The stored 1 only marks that the key exists and is never overwritten.
				if (!PlayerPrefs.HasKey ("Model" + accountData + currActivityData.activity_model_id + moduleOpenData.model_window_id)) {
					PlayerPrefs.SetInt ("Model" + accountData + currActivityData.activity_model_id + moduleOpenData.model_window_id, 1);
				}

				SetLeftData ();
			}

			private void SetLeftData () {
				HKIconManager.SetImage (spriteIcon, HKAtlasDefine.ACTIVITY_N, currActivityData.icon);
				SetDiffList ();
				SetVIPNum ();
				SetEnterNum ();
			}

			private void SetDiffList () {
				currItem = null;
				var list = DataBaseManager<HKMaterialInstanceManager, table_material_instance>.GetInstance ().GetListByType (currActivityId);
				var currState = HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance ().GetDiffById (currActivityId);
				HKUICommonMaterialInstanceItem lastItem = null;
				var lastIndex = 0;
				var hasNotClear = false;
				for (int i = 0; i < list.Count; i++) {
					var data = list[i];
					HKUICommonMaterialInstanceItem item;
					// Reuses a pooled entry if one exists at this index; otherwise it instantiates
					// a new one and wires its click.
					if (difficultyItems.Count > i) {
						item = difficultyItems[i];
					} else {
						var go = Instantiate (itemDifficultyPrefab);
						item = go.GetComponent<HKUICommonMaterialInstanceItem> ();
						// Reparenting keeps the prefab's world transform, so position and scale
						// are reset to the grid origin and unit scale before Reposition lays it
						// out.
						item.transform.parent = gridDifficulty.transform;
						item.transform.localPosition = new Vector3 (0, 0, 0);
						item.transform.localScale = new Vector3 (1, 1, 1);
						UIEventListener.Get (go).onClick += OnItemClick;

						difficultyItems.Add (item);
					}
					item.gameObject.SetActive (true);
					item.SetData (data);

					// With currState 0 the first row is picked. Otherwise state-1 rows always
					// overwrite the pick, but only the first state-2 row does. For states
					// [1,1,2,0,2] row 2 is picked; for [1,2,1] row 2 is picked as well.
					if (currState == 0) {
						//没有一个首次可进入的副本难度\
						if (i == 0) {
							lastIndex = i;
							lastItem = item;
						}
					} else {
						var diffState = HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance ().GetState (item.GetData ());
						if (diffState == 1) {
							//已通关
							lastItem = item;
							lastIndex = i;
						} else if (diffState == 2 && !hasNotClear) {
							//可进入但为未通关
							hasNotClear = true;
							lastItem = item;
							lastIndex = i;
						}
					}
				}

				// Hides pooled entries beyond the current list, e.g. 5 pooled for 3 rows hides
				// indices 3 and 4.
				if (difficultyItems.Count > list.Count) {
					for (int i = list.Count, count = difficultyItems.Count; i < count; i++) {
						difficultyItems[i].gameObject.SetActive (false);
					}
				}
				gridDifficulty.Reposition ();
				// The scroll bar is set back to the start after a 0.3 second delay through
				// HKToolsUtil, not in this frame.
				HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance ().DelayExecute (0.3f, () => {
					difficultyScrollBar.value = 0;
				});
				
				currItem = null;
				// currItem is null here, so OnItemClick never takes its same-item return and
				// always rebuilds the right panel. With an empty list nothing gets selected.
				if (null != lastItem) {
					OnItemClick (lastItem.gameObject);
				}
			}

			private void OnItemClick (GameObject go) {
				var item = go.GetComponent<HKUICommonMaterialInstanceItem> ();
				// Clicking the entry already selected does nothing. Otherwise the old entry is
				// deselected before the new one is highlighted.
				if (currItem == item) {
					return;
				}
				if (null != currItem) {
					currItem.ChangeSelected (false);
				}
				currItem = item;
				currItem.ChangeSelected (true);

				SetRightData ();
			}

			private void SetVIPNum () {
				int accNum= 0 ;
				var vipDataNext = DataBaseManager<HKVipDataManager, table_vip>.GetInstance ().GetNextBuyTimeByType (HKBuySpConfirmUI.styleTypeDefine.cailiao,out accNum);
				// A null result clears the label; otherwise the tip shows that row's vip_level.
				if (vipDataNext != null) {
					labelVIPAddNum.text = string.Format (HKI18NDefine.CommonMaterialInstance_TIP1, vipDataNext.vip_level, HKFontColorDefine.H_E9E5B9, HKFontColorDefine.H_99ADE5);
				} else {
					labelVIPAddNum.text = string.Empty;
				}
			}

			public void SetEnterNum () {
				var attahcData = HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance ().GetModelBuyId (currActivityId);
				var num = HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance ().GetLastEnterNum (currActivityId);
				var max = HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance ().GetMaxEnterNum (currActivityId);

				// Shows remaining entries over the maximum for this activity.
				labelEnterNum.text = string.Format (HKI18NDefine.CommonMaterialInstance_TIP2, num, max, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_1ECD9B);
			}

			private void SetRightData () {
				var needLevel = currItem.GetData ().need_level;
				// Uses H_D53448 when the hero is below need_level (e.g. level 30 against 35),
				// otherwise H_99ADE5.
				var color = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().Hero.Data.level < needLevel ? HKFontColorDefine.H_D53448 : HKFontColorDefine.H_99ADE5;
				// NGUI colour markup: the colour argument {1} opens the tag, the level {0} sits
				// inside, and [-] closes it.
				labelOpenLevel.text = string.Format ("[{1}]{0}[-]", needLevel, color);

				labelActivityPlayerNum.text = currActivityData.role_num_limit_desc_i18n;
				labelActivityTime.text = currActivityData.time_des;
				labelActivityDes.text = string.Format (HKI18NDefine.CommonMaterialInstance_TIP8, currActivityData.rules_desc_i18n, HKFontColorDefine.H_C7E9EF, HKFontColorDefine.H_99ADE5);
				SetReward ();
				SetSaodang ();
			}

			private void SetReward () {
				// The reward icons come from the selected difficulty's drop_item config, pooled
				// the same way as the difficulty entries.
				var infos = CommonTools.ParseItemConfig (currItem.GetData ().drop_item);
				for (int i = 0; i < infos.Count; i++) {
					var data = infos[i];
					HKUIItem item;
					if (rewardItems.Count > i) {
						item = rewardItems[i];
					} else {
						var go = Instantiate (itemRewardPrefab);
						item = go.GetComponent<HKUIItem> ();
						item.transform.parent = gridReward.transform;
						item.transform.localPosition = new Vector3 (0, 0, 0);
						item.transform.localScale = new Vector3 (1, 1, 1);
						rewardItems.Add (item);
					}
					item.gameObject.SetActive (true);
					// SetData returns the item, so the count label can be chained onto it.
					item.SetData (data.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.CommonMaterialInstance).SetItemCountAlone (data.num, true);
				}

				if (rewardItems.Count > infos.Count) {
					for (int i = infos.Count, count = rewardItems.Count; i < count; i++) {
						rewardItems[i].gameObject.SetActive (false);
					}
				}
				gridReward.Reposition ();
				HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance ().DelayExecute (0.3f, () => {
					rewardScrollBar.value = 0;
				});
			}

			public void SetSaodang () {
				var data = currItem.GetData ();
				// An empty moop_item hides the whole Saodang section.
				var hasSaodang = !string.IsNullOrEmpty (data.moop_item);
				saodangObj.gameObject.SetActive (hasSaodang);
				if (hasSaodang) {
					var infos = CommonTools.ParseItemConfigNoOcc (data.moop_item, ';', '#');
					// Only the first parsed cost entry is displayed, while RequestSaodang checks
					// every entry.
					itemSaodang.SetData (infos[0].itemId, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.CommonMaterialInstance).SetLabelContrastNeedNum (infos[0].num);
				}
			}

			private void RequestBuyEnterNum () {
				// Buying is only offered once the remaining entries reach zero.
				if (HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance ().GetLastEnterNum (currActivityId) > 0) {
					HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance ().sendRoleMsg ("You have remaining entry, no purchase needed");
					return;
				}
				CommonTools.DiamonBuyTimeOpen (HKBuySpConfirmUI.styleTypeDefine.cailiao, currActivityId);
			}

			private void RequestEnter () {
				int heroLevel = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().Hero.Data.level;
				var monsterModel = currItem.GetData ();
				// Checks run in this order: level, then the data manager's tip, then remaining
				// entries. The first one that fails shows a message and stops.
				if (monsterModel.need_level > heroLevel) {
					HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance ().sendRoleMsg (string.Format ("{0} difficulty is available for player Lv. {1}", monsterModel.name_i18n, monsterModel.need_level));
					return;
				}
				var tip = HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance ().GetSelectedTip (monsterModel);
				// Any non-empty tip from the data manager blocks entry and is shown as the
				// message.
				if (tip.Length > 0) {
					HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance ().sendRoleMsg (tip);
					return;
				}
				var lastEnterNum = HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance ().GetLastEnterNum (currActivityId);
				if (lastEnterNum <= 0) {
					HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance ().sendRoleMsg ( "No more free chance for today");
					// With no entries left, the player goes straight on to the buy flow.
					RequestBuyEnterNum ();
					return;
				}
				HKRequestCommonMaterialInstanceManager.RequestEnter (monsterModel.activity_id, monsterModel.difficulty);
			}

			private void RequestSaodang () {
				var data = currItem.GetData ();
				var diffState = HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance ().GetState (data);
				// Only a difficulty in state 1 can be used for Saodang.
				if (diffState != 1) {
					HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance ().sendRoleMsg ( "Clear this difficulty to purge");
					return;
				}
				var lastEnterNum = HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance ().GetLastEnterNum (currActivityId);
				if (lastEnterNum <= 0) {
					HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance ().sendRoleMsg ( "No more free chance for today");
					RequestBuyEnterNum ();
					return;
				}
				//消耗道具满足
				if (!string.IsNullOrEmpty (data.moop_item)) {
					var infos = CommonTools.ParseItemConfigNoOcc (data.moop_item, ';', '#');
					var isHaveItem = true;
					// Stops at the first cost item the player holds too few of.
					for (int i = 0; i < infos.Count; i++) {
						var info = infos[i];
						var num = CommonTools.GetHaveNum (info.itemId);
						if (info.num > num) {
							isHaveItem = false;
							break;
						}
					}
					if (!isHaveItem) {
						// When the toggle is ticked the diamond cost is charged without a
						// confirmation dialog.
						if (!toggleSaodang.value) {
							HKSingletonMonoBehaviour<HKDialogTools>.GetInstance ().openCommonDialogWindow ((bool i, object j) => {
								if (i) {
									SaodangNeedDiamond (data);
								}
							}, string.Format (HKI18NDefine.CommonMaterialInstance_TIP9, data.moop_diamond, HKFontColorDefine.H_1ECD9B));

						} else {
							SaodangNeedDiamond (data);
						}
						// Returning here stops the item-based request below from also being sent.
						return;
					}
				}

				// Reached when moop_item is empty or every cost item is held in full.
				HKRequestCommonMaterialInstanceManager.ReqestSaodang (data.activity_id, data.difficulty);
			}

			private void SaodangNeedDiamond (table_material_instance data) {
				int needNum = data.moop_diamond;
				int num = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().Hero.Data.Diamond;
				// If diamonds fall short of moop_diamond, a dialog offers to open the recharge
				// window instead of sending the request.
				if (num < needNum) {
					HKSingletonMonoBehaviour<HKDialogTools>.GetInstance ().openCommonDialogWindow ((bool i, object j) => {
						if (i) {
							HKSingletonMonoBehaviour<HKUIManager>.GetInstance ().OpenWindow (HKUIDefine.WindowType.RechargeWindow);
						}
					}, "Insufficient diamond, top up now");
					return;
				}
				HKRequestCommonMaterialInstanceManager.ReqestSaodang (data.activity_id, data.difficulty);
			}
		}
	}
