/*
 * Shows one role slot of the role selection screen: SetData either fills in a hero's icon, name
 * and level or, for null, shows only the add-role button. Start hooks the icon click and the
 * button click, which forward to the two public delegates so the owning window can react; a click
 * is ignored while its delegate is unset.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKUISelectRoleItem : MonoBehaviour {
	public delegate void OnCreateHeroClickDelegate();	//点击屏幕触发事件

	public delegate void OnSpriteHeroClickDelegate(HKHeroData data); //点击角色触发事件

	public GameObject showHeroObj;
	public UISprite spriteHero;
	public UILabel labelName;
	public UILabel labelLV;
	public UIButton btnAddRole;

	[HideInInspector] public HKHeroData currData;

	public OnSpriteHeroClickDelegate OnSpriteHeroClick;
	public OnCreateHeroClickDelegate OnCreateHeroClick;

	// Use this for initialization
	void Start () {
		UIEventListener.Get(spriteHero.gameObject).onClick += OnSpiretHeroClick;
		EventDelegate.Add (btnAddRole.onClick, OnBtnClick);
	}

	void OnSpiretHeroClick(GameObject go){
		if (go == spriteHero.gameObject) {
			if(OnSpriteHeroClick == null) {
				return;
			}
			OnSpriteHeroClick(currData);
		}
	}


	void OnBtnClick(){
		UIButton button = UIButton.current;
		if (button == btnAddRole) {
			if (OnCreateHeroClick == null) {
				return;
			}
			OnCreateHeroClick();
		}
	}

	public void SetData(HKHeroData data){
		currData = data;
		// A null hero hides the hero display and shows the add button, then returns before any
		// field of data is read.
		bool showRoleData = (data != null);

		showHeroObj.SetActive (showRoleData);
		btnAddRole.gameObject.SetActive(!showRoleData);

		if (!showRoleData)
			return;
		string headIconName = getHeadIconByOcc (data.occupation);
		HKIconManager.SetImage (spriteHero, HKAtlasDefine.COMMON_ICON_N, headIconName, false);
		spriteHero.MakePixelPerfect ();
		labelName.text = data.m_name_i18n;
		labelLV.text = string.Format ("lv.{0}", data.level);
	}

	/// <summary>
	/// Occupations 100 and 101 get their own icon names; 0 and any other code fall back to the same
	/// default name.
	/// </summary>
	public static string getHeadIconByOcc(int occ){
		switch (occ) {
		case 0:
			return "DC_UI_Com_Icon_zhiye";
		case 100:
			return "DC_UI_Com_Icon_zhiye_daozei";
		case 101:
			return "DC_UI_Com_Icon_zhiye_fashi";
		}
		return "DC_UI_Com_Icon_zhiye";
	}
}
