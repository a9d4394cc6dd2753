/*
 * Fills a two-list panel and its current-total label. RefershLeft builds one HKGrandJiFenLeftItem
 * per reward row of HKGrandEventManager.huodongID. RefershRight builds one HKGrandJiFenRightItem
 * per model row and then prints nowJifen. Both lists reuse pooled grid children through
 * HKNGUIGridTools: they fetch the reusable set, take or clone one child per row, then hide the
 * leftovers. Run HKGrandEventManager.GetNowJifen before SetData, because the left items and the
 * label read nowJifen.
 */
using UnityEngine;
using System.Collections.Generic;

public class HKGrandEventJiFenUI : MonoBehaviour {
	public UIGrid LeftGrid;
	public GameObject LeftClone;
	public UISlider LeftSlider;
	public UIGrid RightGrid;
	public GameObject RightClone;
	public UISlider RightSlider;
	public UILabel nowJifen;

	public void SetData(){
		RefershLeft ();
		RefershRight ();
	}

	public void RefershLeft(){
		var list = DataBaseManager<ActivityFestivalScoreRewardManager,table_activity_festival_score_reward>.GetInstance ().GetDataById (HKSingletonInst<HKGrandEventManager>.GetInstance ().huodongID);
		if (list.Count > 0) {
			List<GameObject> list_go = HKSingletonInst<HKNGUIGridTools>.GetInstance ().GetCanUseItemList (LeftGrid.gameObject);
			for(int i=0;i<list.Count;i++){
				var go = HKSingletonInst<HKNGUIGridTools>.GetInstance ().GetNewItemObj (list_go, LeftGrid.gameObject, LeftClone);
				var item = go.GetComponent<HKGrandJiFenLeftItem>();
				item.SetData(list[i]);
			}
			// Hides pooled children the loop did not take, so a list shorter than last time leaves
			// no stale rows.
			HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(list_go);
			// Flags the grid to lay out its children on its next update instead of immediately.
			LeftGrid.repositionNow = true;
		}
		// Resets the slider to its start after a 0.1 second delay; this runs even when the list is
		// empty.
		vp_Timer.In (0.1f, () =>{
			LeftSlider.value = 0f;
		});
	}

	public void RefershRight(){
		var list = DataBaseManager<ActivityFestivalScoreModelManager,table_activity_festival_score_model>.GetInstance ().GetAllDataFireFirst ();
		if (list.Count > 0) {
			List<GameObject> list_go = HKSingletonInst<HKNGUIGridTools>.GetInstance ().GetCanUseItemList (RightGrid.gameObject);
			for(int i=0;i<list.Count;i++){
				// Type 1 rows are bound to a module through model_id, and a row whose module is
				// not open gets no child.
				if(list[i].type == 1 && !HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen((HKModuleDefine.moduleType)list[i].model_id)){
					continue;
				}
				var go = HKSingletonInst<HKNGUIGridTools>.GetInstance ().GetNewItemObj (list_go, RightGrid.gameObject, RightClone);
				var item = go.GetComponent<HKGrandJiFenRightItem>();
				item.SetData(list[i]);
			}
			HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(list_go);
			RightGrid.repositionNow = true;
		}
		vp_Timer.In (0.1f, () =>{
			RightSlider.value = 0f;
		});
		nowJifen.text = string.Format( HKI18NDefine.SdhdNowJifen,HKSingletonInst<HKGrandEventManager>.GetInstance ().nowJifen);
	}
}
