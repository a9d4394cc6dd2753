/*
 * Holds the state and table lookups for a next-day reward feature, and shows the reward in a
 * window as a rotating 3D model. A singleton data manager keeps the current stage id, receive
 * state and remaining time, and reads the matching table_tomorrow_receive row for the reward item,
 * avatar path, position, rotation, scale and turn flag. The window switches between three sub
 * views and rebuilds the displayed model whenever the layer changes or a refresh event arrives.
 * The preview sub view closes the window five seconds after it is shown. Every method first checks
 * its own static XLua DelegateBridge; when one is set, the call goes through the bridge and the C#
 * body is skipped.
 */
using XLua;
using System.Collections.Generic;


/// <summary>
/// Singleton that keeps the stage id, receive state and remaining time, and turns the table row for
/// the current stage into values the window can use. It also forwards reward requests.
/// </summary>
public class HKTomorrowReceiveDataManager : HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>
{
	private int currStageId;
	/// <summary>
	/// The enum starts at 1, so the default value 0 is not a named member; this initializer keeps
	/// the field on a valid state.
	/// </summary>
	private HKTomorrowReceiveDataManager.ReceiveStateType receiveState = HKTomorrowReceiveDataManager.ReceiveStateType.NoReceive;
	private long lastTime;

	/// <summary>
	/// Each bridge field matches one member. When it is non-null, that member's C# body is skipped
	/// and the bridge's result is returned.
	/// </summary>
	private static XLua.DelegateBridge _c__Hotfix0_ctor;
	private static XLua.DelegateBridge __Hotfix0_get_CurrStageId;
	private static XLua.DelegateBridge __Hotfix0_set_CurrStageId;
	private static XLua.DelegateBridge __Hotfix0_get_ReceiveState;
	private static XLua.DelegateBridge __Hotfix0_set_ReceiveState;
	private static XLua.DelegateBridge __Hotfix0_get_LastTime;
	private static XLua.DelegateBridge __Hotfix0_set_LastTime;
	private static XLua.DelegateBridge __Hotfix0_InfoBackRefershUIData;
	private static XLua.DelegateBridge __Hotfix0_RefershMenuOpenModule;
	private static XLua.DelegateBridge __Hotfix0_GetLastTimeStr;
	private static XLua.DelegateBridge __Hotfix0_GetRewardEquipId;
	private static XLua.DelegateBridge __Hotfix0_GetRewardEquipAvatar;
	private static XLua.DelegateBridge __Hotfix0_GetAvatarPos;
	private static XLua.DelegateBridge __Hotfix0_GetAvatarScale;
	private static XLua.DelegateBridge __Hotfix0_isNeedScale;
	private static XLua.DelegateBridge __Hotfix0_GetRewardItemModel;
	private static XLua.DelegateBridge __Hotfix0_GetTomorrowReceiveInfo;
	private static XLua.DelegateBridge __Hotfix0_GetTomorrowReward;

	/// <summary>
	/// A value of 0 makes InfoBackRefershUIData close the window instead of refreshing it.
	/// GetRewardEquipId reads the field directly, while the other lookups go through this property.
	/// </summary>
	public int CurrStageId
	{
		get
		{
			XLua.DelegateBridge __gen_delegate = __Hotfix0_get_CurrStageId;
			if (__gen_delegate != null) {
				return __gen_delegate.__Gen_Delegate_Imp263(this);
			}
			return currStageId;
		}
		set
		{
			XLua.DelegateBridge __gen_delegate = __Hotfix0_set_CurrStageId;
			if (__gen_delegate != null) {
				__gen_delegate.__Gen_Delegate_Imp254(this,value);
				return;
			}
			currStageId = value;
		}
	}

	public HKTomorrowReceiveDataManager.ReceiveStateType ReceiveState
	{
		get
		{
			XLua.DelegateBridge __gen_delegate = __Hotfix0_get_ReceiveState;
			if (__gen_delegate != null) {
				return __gen_delegate.__Gen_Delegate_Imp2231(this);
			}
			return receiveState;
		}
		set
		{
			XLua.DelegateBridge __gen_delegate = __Hotfix0_set_ReceiveState;
			if (__gen_delegate != null) {
				__gen_delegate.__Gen_Delegate_Imp2232(this,value);
				return;
			}
			receiveState = value;
		}
	}

	/// <summary>
	/// Seconds value; GetLastTimeStr narrows it to int before formatting, so it should stay within
	/// int range.
	/// </summary>
	public long LastTime
	{
		get
		{
			XLua.DelegateBridge __gen_delegate = __Hotfix0_get_LastTime;
			if (__gen_delegate != null) {
				return __gen_delegate.__Gen_Delegate_Imp244(this);
			}
			return lastTime;
		}
		set
		{
			XLua.DelegateBridge __gen_delegate = __Hotfix0_set_LastTime;
			if (__gen_delegate != null) {
				__gen_delegate.__Gen_Delegate_Imp292(this,value);
				return;
			}
			lastTime = value;
		}
	}


	/// <summary>
	/// NoReceive is 1 and Received is 2.
	/// </summary>
	public enum ReceiveStateType
	{
		NoReceive = 1,
		Received,
	}

    /// <summary>
    /// Does nothing when the window is not found. Stage 0 closes the window. Otherwise the refresh
    /// event is sent first, which the window's RegisterEvent listener handles by rebuilding the
    /// model through SetEquipModel, and only then is the receive view's data refreshed.
    /// </summary>
    public void InfoBackRefershUIData()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_InfoBackRefershUIData;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		HKUITomorrowReceiveWindow winodw = HKSingletonMonoBehaviour<HKUIManager>.Instance.GetWindow<HKUITomorrowReceiveWindow>(HKUIDefine.WindowType.TomorrowReceiveWindow, false);
		if (null != winodw)
		{
			if (HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.GetInstance().CurrStageId == 0)
			{
				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TomorrowReceiveWindow, true);
			}
			else
			{
				HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_TomorrowReceiveModel, null);
				winodw.receiveView.RefershData();
			}
		}
	}

	/// <summary>
	/// Asks the menu to recompute the button state for this module; it changes no state here.
	/// </summary>
	public void RefershMenuOpenModule()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_RefershMenuOpenModule;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.TomorrowReceive);
	}

	public string GetLastTimeStr(long _lastTime)
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_GetLastTimeStr;
		if (__gen_delegate != null) {
			return __gen_delegate.__Gen_Delegate_Imp1841(this,_lastTime);
		}
		string str = string.Empty;
		// The long is cast to int before formatting.
		str = CommonTools.GetMinTypeBySecond((int)_lastTime);
		return str;
	}
	/// <summary>
	/// Returns the row's goods item id, or -1 when the current stage has no row. GetRewardItemModel
	/// and SetEquipModel both test for that -1.
	/// </summary>
	public int GetRewardEquipId()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_GetRewardEquipId;
		if (__gen_delegate != null) {
			return __gen_delegate.__Gen_Delegate_Imp263(this);
		}
		table_tomorrow_receive receiveDataById = DataBaseManager<HKTomorrowReceiveManager, table_tomorrow_receive>.GetInstance().GetReceiveDataById(currStageId);
		if (receiveDataById != null)
		{
			return receiveDataById.goods;
		}
		return -1;
	}

	/// <summary>
	/// Returns an empty string when no row exists; SetEquipModel uses this path for all three load
	/// routes.
	/// </summary>
	public string GetRewardEquipAvatar()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_GetRewardEquipAvatar;
		if (__gen_delegate != null) {
			return __gen_delegate.__Gen_Delegate_Imp203(this);
		}
		string str = string.Empty;
		table_tomorrow_receive receiveDataById = DataBaseManager<HKTomorrowReceiveManager, table_tomorrow_receive>.GetInstance().GetReceiveDataById(CurrStageId);
		if (receiveDataById != null)
		{
			str = receiveDataById.avatar;
		}
		return str;
	}

	/// <summary>
	/// _type 1 reads the row's position and _type 2 its rotation; any other value gives an empty
	/// string, which splits into one part, so null is returned. "10#-20#0" gives x=10, y=-20, z=0.
	/// Parts after the third are ignored, and a non-integer part makes int.Parse throw.
	/// </summary>
	public HKRechargeFirstPosition GetAvatarPos(int _type)
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_GetAvatarPos;
		if (__gen_delegate != null) {
			return __gen_delegate.__Gen_Delegate_Imp2233(this,_type);
		}
		table_tomorrow_receive receiveDataById = DataBaseManager<HKTomorrowReceiveManager, table_tomorrow_receive>.GetInstance().GetReceiveDataById(CurrStageId);
		if (receiveDataById != null)
		{
			HKRechargeFirstPosition result = new HKRechargeFirstPosition();
			string str = (!(_type == 1)) ? ((_type != 2) ? string.Empty : receiveDataById.rotation) : receiveDataById.position;
			string[] array = str.Split('#');
			if (array.Length >= 3)
			{
				result.x = int.Parse(array[0]);
				result.y = int.Parse(array[1]);
				result.z = int.Parse(array[2]);
				return result;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns null when there is no row or the scale text is empty; otherwise the text is parsed
	/// as an integer, so "150" gives value 150.
	/// </summary>
	public HKRechargeFirstScale GetAvatarScale()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_GetAvatarScale;
		if (__gen_delegate != null) {
			return __gen_delegate.__Gen_Delegate_Imp2234(this);
		}
		table_tomorrow_receive receiveDataById = DataBaseManager<HKTomorrowReceiveManager, table_tomorrow_receive>.GetInstance().GetReceiveDataById(CurrStageId);
		if (receiveDataById != null && !string.IsNullOrEmpty(receiveDataById.scale))
		{
			HKRechargeFirstScale result = new HKRechargeFirstScale();
			result.value = int.Parse(receiveDataById.scale);
			return result;
		}
		return null;
	}

	/// <summary>
	/// Returns false only when a row exists and its turn is not 1. A missing row counts as true.
	/// SetEquipModel stores the result in isCanTurn, which gates the rotation in Update.
	/// </summary>
	public bool isNeedScale()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_isNeedScale;
		if (__gen_delegate != null) {
			return __gen_delegate.__Gen_Delegate_Imp78(this);
		}
		table_tomorrow_receive receiveDataById = DataBaseManager<HKTomorrowReceiveManager, table_tomorrow_receive>.GetInstance().GetReceiveDataById(CurrStageId);
		if (receiveDataById != null && receiveDataById.turn != 1)
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// Chains the goods id into the item table; returns null for the -1 sentinel.
	/// </summary>
	public table_item_model GetRewardItemModel()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_GetRewardItemModel;
		if (__gen_delegate != null) {
			return __gen_delegate.__Gen_Delegate_Imp1330(this);
		}
		int rewardEquipId = GetRewardEquipId();
		if (rewardEquipId != -1)
		{
			return DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(rewardEquipId);
		}
		return null;
	}

	/// <summary>
	/// Only sends the request; no field here changes until other code sets the properties.
	/// </summary>
	public void GetTomorrowReceiveInfo()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_GetTomorrowReceiveInfo;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		HKRequestManager.getInstance().RequestTomorrowReceiveInfo();
	}

	public void GetTomorrowReward()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_GetTomorrowReward;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		HKRequestManager.getInstance().RequestTomorrowReceiveGetReward();
	}

	public HKTomorrowReceiveDataManager() : base()
	{
		XLua.DelegateBridge __gen_delegate = _c__Hotfix0_ctor;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
	}
}
/// <summary>
/// Binds this class to the TomorrowReceiveWindow type and places it on the primary window layer.
/// </summary>
[GameCoreLib.HKUITypeDefine ( WindowType=HKUIDefine.WindowType.TomorrowReceiveWindow , LayerType=GameCoreLib.WindowLayerType.PrimaryWindow ) ]
public class HKUITomorrowReceiveWindow : HKUIWindowBase, HKGuideCommpant
{
	/// <summary>
	/// Keys of subViewDic. SetShowLayer activates exactly one view, and currViewType selects the
	/// model branch in SetEquipModel.
	/// </summary>
	public enum ViewType
	{
		PreviewView = 1,
		ReceiveView,
		WearingEquipPreview
	}

	public UIButton btnClose;

	public HKUITomorrowReceivePreviewView previewView;

	public HKUITomorrowReceiveView receiveView;

	public HKUITomorrowReceiveWearingPreviewView wearingEquipView;

	public GameCoreLib.HKUINativeComponent nativeEquip;

	public GameCoreLib.HKUINativeComponent nativeTaizi;

	public UnityEngine.GameObject CloseGo;

	/// <summary>
	/// Points at whichever of the two models below is currently shown; Update spins this object.
	/// </summary>
	private UnityEngine.GameObject EquipGameObject;

	private UnityEngine.GameObject equipModelResource;

	private UnityEngine.GameObject heroModelResource;

	private static XLua.DelegateBridge _c__Hotfix0_ctor;
	private static XLua.DelegateBridge __Hotfix0_GuideProgress;
	private static XLua.DelegateBridge __Hotfix0_GuideClear;
	private static XLua.DelegateBridge __Hotfix0_Start;
	private static XLua.DelegateBridge __Hotfix0_CloseWindow;
	private static XLua.DelegateBridge __Hotfix0_Update;
	private static XLua.DelegateBridge __Hotfix0_RegisterEvent;
	private static XLua.DelegateBridge __Hotfix0_OnOpen;
	private static XLua.DelegateBridge __Hotfix0_InitData;
	private static XLua.DelegateBridge __Hotfix0_InitSubViewDic;
	private static XLua.DelegateBridge __Hotfix0_InitView;
	private static XLua.DelegateBridge __Hotfix0_SetShowLayer;
	private static XLua.DelegateBridge __Hotfix0_SetEquipModel;
	private static XLua.DelegateBridge __Hotfix0_SetTaiziModel;
	private static XLua.DelegateBridge __Hotfix0_UpdateCloth;
	private static XLua.DelegateBridge __Hotfix0_EventClick_CloseBtn;
	private static XLua.DelegateBridge __Hotfix0_OnClose;

	/// <summary>
	/// Filled once by InitSubViewDic and reused across every open of the window.
	/// </summary>
	private Dictionary<ViewType, HKUITomorrowReceiveSubView> subViewDic = new Dictionary<ViewType, HKUITomorrowReceiveSubView>();

	private ViewType currViewType = ViewType.PreviewView;

	/// <summary>
	/// Degrees per second around the Y axis, so a full turn takes 360 / 8 = 45 seconds.
	/// </summary>
	private float speed = 8f;

	/// <summary>
	/// Only the reward branch of SetEquipModel sets this; the wearing branch keeps the last value.
	/// </summary>
	private bool isCanTurn = true;

	/// <summary>
	/// Guide callback with no C# body; it acts only when a bridge is set.
	/// </summary>
	void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_GuideProgress;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp191(this,_baseData);
			return;
		}
	}

	void HKGuideCommpant.GuideClear()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_GuideClear;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
	}

	/// <summary>
	/// Wires the close button, registers with the guide manager under this type's full name, and
	/// makes a click on CloseGo close the window.
	/// </summary>
	private void Start()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_Start;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		EventDelegate.Add(btnClose.onClick, EventClick_CloseBtn);
		HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, base.gameObject, GetType().FullName);
		UIEventListener.Get(CloseGo).onClick = CloseWindow;
	}

	private void CloseWindow(UnityEngine.GameObject go)
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_CloseWindow;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp191(this,go);
			return;
		}
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TomorrowReceiveWindow, true);
	}

	/// <summary>
	/// Frame-rate independent spin. For example, at 0.02 seconds per frame the model turns 0.16
	/// degrees.
	/// </summary>
	private void Update()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_Update;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		if (null != EquipGameObject && isCanTurn)
		{
			EquipGameObject.transform.Rotate(0f, speed * UnityEngine.Time.deltaTime, 0f);
		}
	}

	/// <summary>
	/// The listener is removed in OnClose. Each refresh event rebuilds the model for the current
	/// view type.
	/// </summary>
	protected override void RegisterEvent()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_RegisterEvent;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		base.RegisterEvent();
		HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<object>(this, HKDispatcherEventDefine.EventRefersh_TomorrowReceiveModel, delegate(object _data)
		{
			SetEquipModel();
		});
	}

	public override void OnOpen()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_OnOpen;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		base.OnOpen();
		InitData();
	}

    /// <summary>
    /// Gives every sub view a back reference to this window before InitView runs. Sub views that
    /// use parentWin, such as the preview's Close, need this step first.
    /// </summary>
    private void InitData()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_InitData;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		InitSubViewDic();
		using (Dictionary<ViewType, HKUITomorrowReceiveSubView>.Enumerator enumerator = subViewDic.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<ViewType, HKUITomorrowReceiveSubView> current = enumerator.Current;
				current.Value.init(this);
			}
		}
		InitView();
	}

	private void InitSubViewDic()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_InitSubViewDic;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		// Dictionary.Add throws on a duplicate key, so this guard keeps a second open of the
		// window from adding the three views again.
		if (subViewDic.Count < 3)
		{
			subViewDic.Add(ViewType.PreviewView, previewView);
			subViewDic.Add(ViewType.ReceiveView, receiveView);
			subViewDic.Add(ViewType.WearingEquipPreview, wearingEquipView);
		}
	}

	private void InitView()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_InitView;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
	}

	/// <summary>
	/// Activates and shows only the requested view and hides the rest, then rebuilds the model for
	/// it. A type missing from the dictionary hides all views and leaves currViewType unchanged.
	/// </summary>
	public void SetShowLayer(ViewType _layerType)
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_SetShowLayer;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp2235(this,_layerType);
			return;
		}
		using (Dictionary<ViewType, HKUITomorrowReceiveSubView>.Enumerator enumerator = subViewDic.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<ViewType, HKUITomorrowReceiveSubView> current = enumerator.Current;
				if (current.Key == _layerType)
				{
					// Activation comes before Show. For the preview view this matters because a
					// coroutine can only start on an active object, and deactivating the others
					// stops their coroutines.
					current.Value.gameObject.SetActive(value: true);
					current.Value.Show();
					currViewType = _layerType;
				}
				else
				{
					current.Value.gameObject.SetActive(value: false);
				}
			}
		}
		SetEquipModel();
	}

	public void SetEquipModel()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_SetEquipModel;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		// Fallbacks when no table data overrides them: scale 0, position (0, 0) and rotation (0,
		// 180, 0). The Z position is always 2000.
		float num = 0f;
		float x = 0f;
		float y = 0f;
		float x2 = 0f;
		float num2 = 180f;
		float z = 0f;
		if (currViewType == ViewType.WearingEquipPreview)
		{
			// The hero model is loaded once from the avatar for the hero's occupation and reused
			// afterwards. After OnClose destroys it, Unity's null comparison reports it as null,
			// so it loads again.
			if (null == heroModelResource)
			{
				string avatarNameByOcc = HKSpriteManager.GetAvatarNameByOcc((HKSpriteDefine.HKPlayerState)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation);
				heroModelResource = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(avatarNameByOcc);
			}
			else
			{
				heroModelResource.gameObject.SetActive(value: true);
			}
			EquipGameObject = heroModelResource;
			// Dresses the hero model with the reward item before it is handed to nativeEquip.
			UpdateCloth();
			// Fixed placement for the hero model. Occupation 100 uses a scale of 240 instead of
			// 220.
			num = 220f;
			x = -6f;
			y = -234f;
			if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation == 100)
			{
				num = 240f;
			}
		}
		else
		{
			// The previous reward model is destroyed on every call, so the reward model is always
			// rebuilt from the current stage's table row.
			if (null != equipModelResource)
			{
				UnityEngine.Object.Destroy(equipModelResource);
				equipModelResource = null;
			}
			if (null == equipModelResource)
			{
				isCanTurn = HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.GetInstance().isNeedScale();
				int rewardEquipId = HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.GetInstance().GetRewardEquipId();
				if (rewardEquipId != -1)
				{
					table_item_model itemDataById = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(rewardEquipId);
					if (itemDataById != null)
					{
						string rewardEquipAvatar = HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.Instance.GetRewardEquipAvatar();
						if (HKItemDefine.IsEquip(itemDataById))
						{
							// The five listed e_pos values load a drop model from the fixed
							// DropModels folder. Every other equip slot builds its part through
							// AppSkinMeshCombo.
							if (itemDataById.e_pos == HKItemDefine.装备部位.项链 || itemDataById.e_pos == HKItemDefine.装备部位.耳环 || itemDataById.e_pos == HKItemDefine.装备部位.头盔 || itemDataById.e_pos == HKItemDefine.装备部位.左戒 || itemDataById.e_pos == HKItemDefine.装备部位.右戒)
							{
								equipModelResource = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath("HKAsset/HKDropItems/DropModels/" + rewardEquipAvatar);
							}
							else
							{
								equipModelResource = CatLib.App.Make<GameCoreLib.AppSkinMeshCombo>().GetEquipPart(rewardEquipAvatar);
							}
						}
						else
						{
							// For items that are not equipment, the last path segment is the asset
							// name and the rest is the folder. "A/B/c" gives the name "c" and the
							// folder "A/B/". Replace removes every occurrence of the name, so a
							// name that also appears earlier in the path changes the folder too.
							string[] array = rewardEquipAvatar.Split('/');
							if (array.Length > 0)
							{
								string text = array[array.Length - 1];
								string abSourceFolderName = rewardEquipAvatar.Replace(text, string.Empty);
								equipModelResource = (HKResLoad.GetInstance().Load(text, true, AssetBundleType.Prefab, abSourceFolderName, false) as UnityEngine.GameObject);
							}
						}
					}
				}
			}
			else
			{
				equipModelResource.gameObject.SetActive(value: true);
			}
			EquipGameObject = equipModelResource;
			// Table position supplies only X and Y. Table rotation supplies all three angles, and
			// the table scale replaces the default 0.
			HKRechargeFirstPosition avatarPos = HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.GetInstance().GetAvatarPos(1);
			if (avatarPos != null)
			{
				x = avatarPos.x;
				y = avatarPos.y;
			}
			HKRechargeFirstPosition avatarPos2 = HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.GetInstance().GetAvatarPos(2);
			if (avatarPos2 != null)
			{
				x2 = avatarPos2.x;
				num2 = avatarPos2.y;
				z = avatarPos2.z;
			}
			HKRechargeFirstScale avatarScale = HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.GetInstance().GetAvatarScale();
			if (avatarScale != null)
			{
				num = avatarScale.value;
			}
		}
		// No model is shown when every load path above produced nothing. The empty callback passed
		// here leaves the model alive, since OnClose destroys it instead.
		if (null != EquipGameObject && null != nativeEquip)
		{
			nativeEquip.SetNativeModel(EquipGameObject, GameCoreLib.NativeModelType.RoleModel, delegate(UnityEngine.GameObject _o)
			{
			}).SetLocalScale(num).SetLocalPos(x, y, 2000f)
				.SetLocalEulerAngles(x2, num2, z)
				.SetDrag(true);
		}
	}

	/// <summary>
	/// Loads and instantiates the show-stage prefab on every call. Its callback destroys the object
	/// it receives, and dragging is turned off, unlike the equip model.
	/// </summary>
	public void SetTaiziModel()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_SetTaiziModel;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		UnityEngine.GameObject prefab = HKResLoad.GetInstance().Load("Evn_Show_Stage", false, AssetBundleType.Prefab, "HKOtherModels", false) as UnityEngine.GameObject;
		UnityEngine.GameObject gameObject = UnityEngine.Object.Instantiate(prefab);
		if (null != gameObject && null != nativeTaizi)
		{
			nativeTaizi.SetNativeModel(gameObject, GameCoreLib.NativeModelType.RoleModel, delegate(UnityEngine.GameObject _o)
			{
				UnityEngine.Object.Destroy(_o);
			}).SetLocalScale(150f).SetLocalPos(-4.5f, -32f, 1985f)
				.SetLocalEulerAngles(-6.52f, 0.94f, 0.41f)
				.SetDrag(false);
		}
	}

	/// <summary>
	/// Takes the hero's visible body equipment and puts the reward item into the slot with the same
	/// e_pos. For example, a reward whose e_pos matches item 3 replaces item 3. If no slot matches,
	/// the reward is appended. The hero then gets the merged set, its wings and its occupation
	/// effect.
	/// </summary>
	private void UpdateCloth()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_UpdateCloth;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		if (null != EquipGameObject)
		{
			table_item_model rewardItemModel = HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.Instance.GetRewardItemModel();
			List<table_item_model> allViewBodyEquip = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip(false);
			for (int i = 0; i < allViewBodyEquip.Count; i++)
			{
				table_item_model table_item_model = allViewBodyEquip[i];
				if (table_item_model != null && rewardItemModel != null && rewardItemModel.e_pos == table_item_model.e_pos)
				{
					allViewBodyEquip[i] = rewardItemModel;
					rewardItemModel = null;
					break;
				}
			}
			if (rewardItemModel != null)
			{
				allViewBodyEquip.Add(rewardItemModel);
				rewardItemModel = null;
			}
			HKPlayerL.WingShowOrHide(EquipGameObject.transform, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.WingData, true, true);
			HKClothManager.ChangeCloth(EquipGameObject, allViewBodyEquip.ToArray(), HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data);
			HKHeroUIModeShuaku.PlayerShuaku(EquipGameObject, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation);
			nativeEquip.RefershSortOrder();
		}
	}

	private void EventClick_CloseBtn()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_EventClick_CloseBtn;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		// This is the only handler bound in Start; the check closes only when the click came from
		// btnClose itself.
		UIButton current = UIButton.current;
		if (current == btnClose)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TomorrowReceiveWindow, true);
		}
	}

	/// <summary>
	/// Removes the event listener so later refresh events no longer call SetEquipModel. Both models
	/// are then destroyed and every sub view gets its Close call.
	/// </summary>
	public override void OnClose()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_OnClose;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		base.OnClose();
		HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventRefersh_TomorrowReceiveModel);
		UnityEngine.Object.Destroy(equipModelResource);
		UnityEngine.Object.Destroy(heroModelResource);
		using (Dictionary<ViewType, HKUITomorrowReceiveSubView>.Enumerator enumerator = subViewDic.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<ViewType, HKUITomorrowReceiveSubView> current = enumerator.Current;
				current.Value.Close();
			}
		}
	}

	/// <summary>
	/// Give a bridge-side replacement a way to reach the base implementation, which a bridge cannot
	/// call through the override.
	/// </summary>
	private void __Hotfix_override_RegisterEvent()
	{
		base.RegisterEvent();
	}


	private void __Hotfix_override_OnOpen()
	{
		base.OnOpen();
	}


	private void __Hotfix_override_OnClose()
	{
		base.OnClose();
	}


	public HKUITomorrowReceiveWindow() : base()
	{
		XLua.DelegateBridge __gen_delegate = _c__Hotfix0_ctor;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
	}
}
/// <summary>
/// Base for the three sub views. init stores the owning window, and Show and Close do nothing
/// unless a subclass or bridge adds behavior.
/// </summary>
public class HKUITomorrowReceiveSubView : UnityEngine.MonoBehaviour
{
	protected HKUITomorrowReceiveWindow parentWin;

	private static XLua.DelegateBridge _c__Hotfix0_ctor;
	private static XLua.DelegateBridge __Hotfix0_init;
	private static XLua.DelegateBridge __Hotfix0_Show;
	private static XLua.DelegateBridge __Hotfix0_Close;

	public virtual void init(HKUITomorrowReceiveWindow _parentWin)
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_init;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp191(this,_parentWin);
			return;
		}
		parentWin = _parentWin;
	}

	public virtual void Show()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_Show;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
	}

	public virtual void Close()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_Close;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
	}


	public HKUITomorrowReceiveSubView() : base()
	{
		XLua.DelegateBridge __gen_delegate = _c__Hotfix0_ctor;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
	}
}
/// <summary>
/// Sub view that closes the whole window five seconds after it is shown unless the wait is stopped
/// first.
/// </summary>
public class HKUITomorrowReceivePreviewView : HKUITomorrowReceiveSubView
{
	private static XLua.DelegateBridge _c__Hotfix0_ctor;
	private static XLua.DelegateBridge __Hotfix0_Show;
	private static XLua.DelegateBridge __Hotfix0_FiveSecondsCloseWin;
	private static XLua.DelegateBridge __Hotfix0_Close;

	private UnityEngine.Coroutine closeWinCoroutine;

	public override void Show()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_Show;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		base.Show();
		// Showing the view again restarts the five-second wait instead of running two timers.
		if (closeWinCoroutine != null)
		{
			StopCoroutine(closeWinCoroutine);
		}
		closeWinCoroutine = StartCoroutine(FiveSecondsCloseWin());
	}

	private System.Collections.IEnumerator FiveSecondsCloseWin()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_FiveSecondsCloseWin;
		if (__gen_delegate != null) {
			return __gen_delegate.__Gen_Delegate_Imp198(this);
		}
		// The wait lives in a separate iterator, so a bridge can replace the whole enumerator
		// returned here.
		return WaitAndCloseWin();
	}

	private System.Collections.IEnumerator WaitAndCloseWin()
	{
		yield return new UnityEngine.WaitForSeconds(5f);
		HKSingletonMonoBehaviour<HKUIManager>.Instance.CloseWindow(HKUIDefine.WindowType.TomorrowReceiveWindow, true);
	}

	public override void Close()
	{
		XLua.DelegateBridge __gen_delegate = __Hotfix0_Close;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
		base.Close();
		// Stops the wait only while the preview is active and enabled. When it is inactive,
		// SetShowLayer's deactivation has already stopped the coroutine.
		if (parentWin.previewView.isActiveAndEnabled && closeWinCoroutine != null)
		{
			StopCoroutine(closeWinCoroutine);
			closeWinCoroutine = null;
		}
	}

	private void __Hotfix_override_Show()
	{
		base.Show();
	}


	private void __Hotfix_override_Close()
	{
		base.Close();
	}


	public HKUITomorrowReceivePreviewView() : base()
	{
		XLua.DelegateBridge __gen_delegate = _c__Hotfix0_ctor;
		if (__gen_delegate != null) {
			__gen_delegate.__Gen_Delegate_Imp50(this);
			return;
		}
	}
}
