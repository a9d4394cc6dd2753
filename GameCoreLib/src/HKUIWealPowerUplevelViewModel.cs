/*
 * Pulls the sorted gift list of one type from the data manager and hands it, boxed as objects, to
 * the list widget.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class HKUIWealPowerUplevelViewModel : MonoBehaviour {

	// 列表
	public AdvenceListContent powerContent;

	List<object> emptyList = new List<object>();

	public void SetListData(int _type){
		List<HKWealPowerUpLevelDataItem> packDataList = HKSingletonMonoBehaviour<HKWealPowerUpLevelDataManager>.GetInstance ().GetPowerUpLevelItemList (_type);
		if (packDataList.Count > 0) {
			List<object> objectList = new List<object> ();

			for (int i = 0; i < packDataList.Count; i++)
				objectList.Add (packDataList [i] as object);
			powerContent.setData (objectList);
		} else {
			powerContent.setData (emptyList);
		}
	}
}
