using UnityEngine;
using System.Linq;

/// <summary>
/// One row per model: icons, progress as current/count_limit and a goto button. Type 1 rows jump to
/// the module by model_id, and type 2 rows switch parentUI to its yanhua tab.
/// </summary>
public class HKGrandJiFenRightItem : MonoBehaviour {
	public UISprite icon;
	public UISprite nameLabel;
	public UILabel num;
	public UILabel des;
	public UIButton gotoBtn;
	private table_activity_festival_score_model nowData;
	/// <summary>
	/// Must be assigned for type 2 rows, whose button calls back into it.
	/// </summary>
	public HKUIGrandEventWindow parentUI;
	void Awake(){
		EventDelegate.Add (gotoBtn.onClick, OnClick);
	}

	private void OnClick(){
		if (nowData.type == 1) {
			HKSingletonMonoBehaviour<HKModulesOpenWindowManager>.GetInstance().JumpToModulesById(nowData.model_id);
		} else if (nowData.type == 2) {
			parentUI.OnTabButtonClick (parentUI.yanhua);
		}
	}

	public void SetData(table_activity_festival_score_model data){
		if (data == null)
			return;
		nowData = data;
		HKIconManager.SetImage (icon, HKAtlasDefine.ACTIVITY_N, data.icon, false);
		HKIconManager.SetImage(nameLabel,HKAtlasDefine.ACTIVITY_N,data.model_icon, false);
		// A type 1 row with no module-open entry returns here, so num and des keep their previous
		// text.
		if (data.type == 1) {
			var x = DataBaseManager<HKModuleOpenManager,table_model_open>.GetInstance().GetModuleOpenDataByModuleId ((HKModuleDefine.moduleType)data.model_id);
			if (x == null)
				return;
		} else {
			var x = DataBaseManager<HKItemDataManager,table_item_model>.GetInstance().GetItemDataById (data.model_id);
		}
		// A model with no entry in modelJindu shows 0, for example 0/5 for a count_limit of 5.
		int nowNum = 0;
		if(HKSingletonInst<HKGrandEventManager>.GetInstance ().modelJindu.Keys.Contains(data.model_id)){
			nowNum = HKSingletonInst<HKGrandEventManager>.GetInstance ().modelJindu [data.model_id];
		}
		num.text = nowNum.ToString () + "/" + data.count_limit;
		des.text = data.model_desc_i18n;
	}
}
