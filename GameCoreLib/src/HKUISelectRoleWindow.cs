/*
 * Runs the modal role-selection window: up to three hero records sit in roledatas, each drawn into
 * the matching RoleList slot, and the one flagged isLastLogin is marked as selected and shown as a
 * 3D model. SetRoleList, selectRole and deleteHeroDataBack change the records and redraw through
 * showRoleList, which calls AddRole to rebuild the model. Slot clicks select a hero or open the
 * create-role window, and ClickenterGame asks the server to join with the selected hero.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;

[Hotfix]
[HKUITypeDefine(WindowType=HKUIDefine.WindowType.SelectRole,LayerType=WindowLayerType.ModalWindow)]
public class HKUISelectRoleWindow : HKUIWindowBase {
	public UISprite spriteBG;
	public UIButton m_backButton;
	public HKUISelectRoleItem[] RoleList;
	/// <summary>
	/// Three slots indexed in step with RoleList; empty slots are null.
	/// </summary>
	private HKHeroData[] roledatas = new HKHeroData[3];
	public HKHeroData currSelectHeroData;
	public GameObject selectObj;
	/// <summary>
	/// The one spawned preview model; AddRole destroys the previous one before spawning.
	/// </summary>
	private HKPlayerL currentShowSpriteL;
	public EquipWindow3DModelTextureListener xuanzhuan3D;

	public GameObject EVN_Show_Platform;

	// Use this for initialization
	public void Awake () {
		EventDelegate.Add (m_backButton.onClick, OnBtnClick);
		for (int i = 0; i < RoleList.Length; i++) {
			RoleList[i].OnSpriteHeroClick+=clickHeroItem;
			RoleList[i].OnCreateHeroClick+=OnCreateRoleButton;
			RoleList[i].SetData(null);
		}
	}

	/// <summary>
	/// true shows the background at once; false fades it to zero alpha over 0.3 seconds. Nothing
	/// happens while the background is inactive in the hierarchy.
	/// </summary>
	void SetBGAlpha(bool _b){
		if (spriteBG.gameObject.activeInHierarchy == false)
			return;
		if (_b) {
            spriteBG.alpha = 1;
		} else {
			TweenAlpha.Begin (spriteBG.gameObject, 0.3f, 0);
		}
	}

	public override void OnOpen () {
		base.OnOpen ();

		SetBGAlpha (false);
		// Redraws only when the first slot is filled, that is after a role list has arrived.
		if (roledatas [0] != null) {
			showRoleList();
		}

		// The platform is found by name once and added to the rotation listener's model list;
		// later openings keep the stored reference.
		if (null == EVN_Show_Platform) {
			EVN_Show_Platform = GameObject.Find("EVN_Show_Platform");
			xuanzhuan3D.model3dList.Add(EVN_Show_Platform);
		}
	}

	public override void OnClose () {
		base.OnClose ();
		spriteBG.gameObject.SetActive(false);
		xuanzhuan3D.model_3d = null;
		DestroyModelObj ();
	}

	void OnBtnClick(){
		UIButton button = UIButton.current;
		if (button == m_backButton) {
			//再点击返回将注销当前结算帐号
			HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(WantSendMessage, "Back to login page", null,
                "Cancel", "Confirm", NGUIText.Alignment.Center, false, true, true);
			
		}
	}

	/// <summary>
	/// Runs when the dialog closes; on confirm, PC builds and SDKs without a logout call go
	/// straight back to the login window, and other builds log out through the SDK.
	/// </summary>
	void WantSendMessage(bool _result,object _obj){
		if (_result) {

			if(CommonTools.IsPCPlatform() == true)
			{
				HKApplicationEvent.ReloginWindow(true);
				return;
			}

			if (HKSingletonInst<HKSDKUtils>.GetInstance().hasNoSDKLogoutFunc()){
				HKApplicationEvent.ReloginWindow(true);
				return;
			}
			HKSingletonInst<HKSDKUtils>.GetInstance().LogoutSDK();
		}
	}
		
	/// <summary>
	/// All three slots are cleared before copying so entries of an earlier list don't survive; a
	/// null or empty list only sets background visibility and keeps the old records.
	/// </summary>
	public void SetRoleList(List<HKHeroData> _roledatas,bool _showSpriteBG = true){
		spriteBG.gameObject.SetActive (_showSpriteBG);
		if (_roledatas == null || _roledatas.Count == 0) {
			return;
		}

		for (int j = 0; j < roledatas.Length; j++) {
			roledatas[j] = null;
		}

		for (int i = 0;i < _roledatas.Count;i++){
			roledatas[i] = _roledatas[i];
		}

		showRoleList ();
	}

	/// <summary>
	/// The marker is hidden first and reattached under each slot whose hero has isLastLogin 1, so
	/// with several flagged heroes the last one keeps the marker, currSelectHeroData and the model.
	/// </summary>
	public void showRoleList(){
		selectObj.gameObject.SetActive (false);
		int selectIndex = 0;
		for (int i = 0; i < RoleList.Length; i++) {
			HKHeroData d = roledatas[i];
			HKUISelectRoleItem item = RoleList[i];
			item.SetData(d);
			if (d != null && d.isLastLogin == 1) {
				currSelectHeroData = d;
				selectObj.gameObject.SetActive (true);
				selectObj.transform.parent = item.transform;
				selectObj.transform.localPosition = Vector3.zero;
				selectIndex = GetIndexForOccupation (d.occupation);
				AddRole((HKSpriteDefine.HKPlayerState)d.occupation,i);
			}
		}
	}

	int GetIndexForOccupation(int _occupation){
		if (_occupation == 0)
			return 0;
		if (_occupation == 100)
			return 1;
		if (_occupation == 101)
			return 2;
		return 0;
	}
		
	/// <summary>
	/// Spawns the preview for slot _index, gives it the login animator for the occupation, then
	/// detaches it, strips its overhead UI, gravity, character controller and root motion, resets
	/// it to the origin and drops it from otherPlayers by LocalId before making it the rotation
	/// target.
	/// </summary>
	void AddRole(HKSpriteDefine.HKPlayerState _occ,int _index){
		var d = this.roledatas [_index];
		d.occupation = (int)_occ;
		HKDebug.LogOrange("不是哥哥不爱你呀","HKDEBUG");
		DestroyModelObj();
		currentShowSpriteL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().AddPlayerEnterMap (d,Vector3.zero, false, false, string.Empty);
		currentShowSpriteL.WingData = new HKWingItemData(d.WingId,d.WingGridIndex,false,d.occupation);

		UnityEngine.Object animationController = HKSingletonMonoBehaviour<HKAniControllerManager>.GetInstance ().GetLoginControllerByOcc ((int)_occ);
		currentShowSpriteL.GetComponent<Animator> ().runtimeAnimatorController = (RuntimeAnimatorController)animationController;
		// Random.Range on ints excludes the upper bound, so names run from model_1 to model_99.
		currentShowSpriteL.name = "model_"+UnityEngine.Random.Range(1,100);
		HKDebug.Log("currentShowSpriteL.name:"+currentShowSpriteL.name,"g","HKDEBUG");
		HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().BindCompoentWithMonster(d,currentShowSpriteL.gameObject,d.avatarid);

		currentShowSpriteL.transform.parent = null;//脱离成为主要对象

		if ((currentShowSpriteL == null)) {
			HKDebug.Error("添加角色失败，显示假角色.","HKDEBUG");
			return;
		}

		if (null != currentShowSpriteL.ui)
			currentShowSpriteL.ui.SafeDestory();
		currentShowSpriteL.isGravity = false;
		currentShowSpriteL.gameObject.GetComponent<CharacterController> ().enabled = false;
		currentShowSpriteL.transform.localPosition = Vector3.zero;
		currentShowSpriteL.transform.localScale = Vector3.one;
		currentShowSpriteL.transform.localEulerAngles = Vector3.zero;
		currentShowSpriteL.SetSpriteRootMotion(false);

		HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().otherPlayers.Remove(currentShowSpriteL.LocalId);
		currentShowSpriteL.ActionPlayAction.PlayActionByName("STATE_OTHER.Siut",0.0f,0.0f);
		xuanzhuan3D.model_3d = currentShowSpriteL.gameObject;
		// Item models are gathered and replaced first; fashion equips at positions 11, 12 and 13
		// fill the weapon, coat and hand slots, and every fashion model is appended before the
		// combined list is replaced again and passed to ChangeCloth.
		List<table_item_model> fashionModels = new List<table_item_model>();
		if(d.items != null) {
			List<HKItemDataL> its = new List<HKItemDataL>(d.items);
			for (int i = 0; i < its.Count; i ++) {
				fashionModels.Add(its[i].itemModel);
			}
			DataBaseManager<HKItemDataManager,table_item_model>.GetInstance().ReplaceFashionEquip(ref fashionModels);
		}
		if(d.fashionEquips != null) {
			List<HKFashionEquipVo> fashionEquips = new List<HKFashionEquipVo>(d.fashionEquips);
			for (int i = 0; i < fashionEquips.Count; i ++) {
				if(fashionEquips[i].position == 11) {
					this.currentShowSpriteL.FashionWeapon = fashionEquips[i];
				} else if(fashionEquips[i].position == 12) {
					this.currentShowSpriteL.FashionCoat = fashionEquips[i];
				} else if(fashionEquips[i].position == 13) {
					this.currentShowSpriteL.FashionHand = fashionEquips[i];
				}

				fashionModels.Add(fashionEquips[i].GetEquipModel());
			}
		}
		DataBaseManager<HKItemDataManager,table_item_model>.GetInstance().ReplaceFashionEquip(ref fashionModels);
		HKPlayerL.WingShowOrHide(currentShowSpriteL.transform, currentShowSpriteL.WingData, true, false);
		HKClothManager.ChangeCloth(currentShowSpriteL.gameObject, fashionModels.ToArray(), d);
		currentShowSpriteL.RefershEquipmentFX(d.StrengthenLevel, d.GemLevel, null);
	}

	void DestroyModelObj(){
		if (currentShowSpriteL != null) {
			MonoObject.Destroy (currentShowSpriteL.gameObject);
		}
	}

	/// <summary>
	/// A hero with id 0 opens the create-role flow instead of being selected.
	/// </summary>
	public void clickHeroItem(HKHeroData data){
		HKAudioCommon.playSelected ();
		if (data.id == 0) {
			createHero ();
			return;
		}

		selectRole (data.id); 
	}

	/// <summary>
	/// Flags only the matching hero as last login and clears the others, so the redraw moves the
	/// marker and model to it.
	/// </summary>
	public void selectRole(int selectHeroid){
		for (int i=0;i<roledatas.Length;i++) {
			if(roledatas[i] == null){
				continue;
			}else{
				if(roledatas[i].id == selectHeroid){
					roledatas[i].isLastLogin = 1;
				}else{
					roledatas[i].isLastLogin = 0;
				}
			}
		}
		showRoleList ();
	}

	public void OnCreateRoleButton(){
		createHero ();
	}

	public void createHero(bool b = true){
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance ().CloseWindow(HKUIDefine.WindowType.SelectRole,true);
		HKCreateRoleWindow_New window = HKSingletonMonoBehaviour<HKUIManager>.Instance.OpenWindow<HKCreateRoleWindow_New> (HKUIDefine.WindowType.CreateHeroWindow, false);
		if (null != window) {
            window.SetCloseBtnState(true);
            HKDebug.Log("创建角色!","g","HKDEBUG");
		}
	}
		
	public void deleteHero(GameObject obj){
		HKAudioCommon.playSelected ();
	    if (currSelectHeroData != null) {
		    //删除角色
		    string showMessage = string.Format("Confirm to delete {0} character?",currSelectHeroData.m_name_i18n);
	        HKSingletonMonoBehaviour<HKDialogTools>.GetInstance()
                .openCommonDialogWindow(confirmDeleteHero, showMessage, null,
                    "Confirm",
                    "Cancel", NGUIText.Alignment.Center, false, true, true);
	    }
	}


	public void confirmDeleteHero(bool isDelete,object roleObj)
	{
		if (!isDelete)
		{
			HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow("Deleting character....");
			HKRequestManager.getInstance().reqDeleteRole(currSelectHeroData.id);
		}
	}

	/// <summary>
	/// Empty slots, counting the one just cleared, are tallied: [A, null, null] with A deleted
	/// gives 3, equal to the slot count, so the create-role window opens; otherwise the list is
	/// compacted and redrawn. Id 0 is ignored.
	/// </summary>
	public void deleteHeroDataBack(int delheroId){
		if (delheroId == 0) {
			return;
		}
		int dataLength = 0;
		for (int i=0;i<roledatas.Length;i++) {
			if(roledatas[i] == null){
				dataLength += 1;
				continue;
			}else if(roledatas[i].id == delheroId){
				roledatas[i] = null;
				dataLength += 1;
				continue;
			}
		}
		if(dataLength == roledatas.Length){
			createHero (false);
		}else{
			sortHeroData();
			showRoleList();
		}
	}

	/// <summary>
	/// Moves heroes to the front in order: [null, A, B] becomes [A, null, B] at i=0, then [A, B,
	/// null] at i=1. If none is then flagged last login, the first is flagged.
	/// </summary>
	private void sortHeroData(){
		for (int i=0;i<roledatas.Length;i++) {
			for(int j = i+1;j<roledatas.Length;j++){
				if(roledatas[i] == null){
					roledatas[i] = roledatas[j];
					roledatas[j] = null;
				}
			}
		}
		bool hasLastLogin = false;
		for (int i=0;i<roledatas.Length;i++) {
			if(roledatas[i] != null && roledatas[i].isLastLogin == 1){
				hasLastLogin = true;
			}
		}

		if(hasLastLogin == false && roledatas[0] != null){
			roledatas[0].isLastLogin = 1;
		}
	}

	/// <summary>
	/// Stores the selected hero's id and occupation on HKSpriteManager, shows a waiting window and
	/// sends the join request; with no selection it only logs.
	/// </summary>
	public void ClickenterGame(){
		HKAudio.Play ("Sound_UI_Fx_EnterGameButton", 1.0f);
		if (currSelectHeroData != null) {
			HKSpriteManager.heroId = currSelectHeroData.id;
			HKAudio.Play("Sound_UI_Fx_EnterGameButton", 1.0f);		
			//最后一次选择的occupation
			HKSpriteDefine.HKPlayerState occ = GetSelectedHeroDataOcc ();
			HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance ().openWaittingWindow ("Entering.....");
			HKRequestManager.getInstance ().reqJoinGame (currSelectHeroData.id);

			HKDebug.Log("服务器serverid是:"+HKSingletonMonoBehaviour<HKServerInfoManager>.GetInstance ().currServerInfo.id,"g","HKDEBUG");
		} else {
			HKDebug.Log("没有选中角色!!","g","HKDEBUG");
		}
	}

	/// <summary>
	/// Also stores the first flagged hero's occupation in HKSpriteManager.selectedHeroOcc; with
	/// none flagged it returns Human without storing.
	/// </summary>
	private HKSpriteDefine.HKPlayerState GetSelectedHeroDataOcc(){
		foreach (HKHeroData tdata in roledatas) {
			if(tdata != null && tdata.isLastLogin == 1){
				HKSpriteManager.selectedHeroOcc = (HKSpriteDefine.HKPlayerState)tdata.occupation;
				return HKSpriteManager.selectedHeroOcc;
			}
		}
		return HKSpriteDefine.HKPlayerState.Human;
	}
}
