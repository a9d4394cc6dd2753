/*
 * SetData only sends a ranking request. Refersh, reached through
 * HKGrandEventManager.RefershRankingUI, fills the three slots from the rank row of huodongID.
 */
using UnityEngine;

public class HKGrandEventRankUI : MonoBehaviour {
	public UITexture leftIcon;
	public UILabel desLabel;
	public HKGrandEventRankItem first;
	public HKGrandEventRankItem second;
	public HKGrandEventRankItem third;


	public void SetData(){
		HKRequestManager.getInstance().RequestSDRankingInfo ();
	}

	public void Refersh(){
		var data = DataBaseManager<ActivityFestivalRankManager,table_activity_festival_rank>.GetInstance ().GetDataById (HKSingletonInst<HKGrandEventManager>.GetInstance().huodongID);
		if (data == null)
			return;
		first.SetData(data.FirstRewards,1);
		second.SetData(data.SecondRewards,2);
		third.SetData(data.ThirdRewards,3);
	}
}
