/*
 * Shows the detail panel for a mercenary fragment item. SetData activates the panel, fills the
 * right-hand item info, and then parses the item's kind_param into a mercenary model. Power,
 * element, a skill icon row and a rotatable 3D model are filled from that model. The mask click
 * hides the panel, runs the caller's close callback and closes DestinyShowWindow, while the close
 * button only hides the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

public partial class HKMercenPieceDetail : MonoBehaviour
{
	public UIButton CloseBtn;

	public GameObject closeGo;

	public UILabel powerLabel;

	public UILabel name;//名字
	public UISprite gride;

	public UISprite yuansu;
	public UILabel yuansuLabel;//元素
	public UIGrid skillGrid;//技能
	public GameObject skillTemp;

	public HKUINativeComponent nativeComponents;

	[HideInInspector]
	public GameObject my_3DModel;

	public HKUIItemInfoPanel rightInfo;

	/// <summary>
	/// Callback from SetData, run only by the mask click path.
	/// </summary>
	private Action actionClose;

	void Start()
	{
		UIEventListener.Get(closeGo.gameObject).onClick = OnMaskClick;
		EventDelegate.Add(CloseBtn.onClick, OnBtnClick);
	}

	private void OnMaskClick(GameObject go)
	{
		gameObject.SetActive(false);
		if (actionClose != null)
		{
			actionClose();
		}
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DestinyShowWindow, true);
	}

	private void OnBtnClick()
	{
		UIButton btn = UIButton.current;
		if (btn == CloseBtn)
		{
			gameObject.SetActive(false);
		}
	}

	public void SetData(table_item_model data,Action _action)
	{
		gameObject.SetActive(true);
		actionClose = _action;
		if (rightInfo != null)
		{
			// Right info is filled before the mercenary lookup, so it still shows when that lookup
			// returns null and the rest is skipped.
			rightInfo.SetData(data);
		}
		var tempmerceldata = GetData(data.kind_param);
		if (tempmerceldata == null)
		{
			return;
		}

		name.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(data.grade), data.name_i18n);
		HKIconManager.SetImage(gride, HKAtlasDefine.MERCEN_ICON_N, HKItemDefine.GetMercenGradeIcon(data.grade));
		powerLabel.text = HKSingletonMonoBehaviour<HKMercenRecruitManager>.GetInstance().GetMercenPower(tempmerceldata).ToString();
		yuansuLabel.text = CommonTools.GetMercenElementName(tempmerceldata);
		HKIconManager.SetImage(yuansu, HKAtlasDefine.ITEM_ICON_N, HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetIconNameByElement(tempmerceldata.element));

		var skillids = GetMercenSkillIDs(tempmerceldata.skill_ids);
		if (skillids.Count > 0)
		{
			// Reuses pooled children of the grid, takes one per skill, deactivates the leftovers,
			// then repositions the grid. Icons come from each skill at level 1.
			var cList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(skillGrid.gameObject);
			for (int i = 0; i < skillids.Count; i++)
			{
				var cGo = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(cList, skillGrid.gameObject, skillTemp);
				var sData = DataBaseManager<HKMercenSpellManager, table_mercen_skill>.GetInstance().GetMercenSpellModel(skillids[i], 1);
				HKIconManager.SetImage(cGo.GetComponent<UISprite>(), HKAtlasDefine.SKILL_ICON_New, sData.skill_icon);
			}
			HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(cList);
			skillGrid.Reposition();
		}
		SetMercenModel(tempmerceldata.avatarid);
	}

	/// <summary>
	/// Splits on '#'. Two parts are passed as both arguments, so "1005#3" gives (1005, 3). Any
	/// other count uses the first part and 0, so "1005" gives (1005, 0). Each part must parse as an
	/// int or int.Parse throws.
	/// </summary>
	private table_mercen_model GetData(string str)
	{
		string[] strs = str.Split(new char[] { '#' });
		if (strs.Length == 2)
		{
			return DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenSpellModel(int.Parse(strs[0]), int.Parse(strs[1]));
		}
		return DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenSpellModel(int.Parse(strs[0]), 0);
	}

	/// <summary>
	/// Splits on '#' and parses every piece, so "201#202" gives [201, 202]. Any non-numeric piece
	/// makes int.Parse throw.
	/// </summary>
	private List<int> GetMercenSkillIDs(string str)
	{
		string[] strs = str.Split(new char[] { '#' });

		List<int> tempData = new List<int>();
		if (strs.Length > 0)
		{
			for (int i = 0; i < strs.Length; i++)
			{
				tempData.Add(int.Parse(strs[i]));
			}
		}
		return tempData;
	}

	#region 模型展示
	private void SetMercenModel(string avater)
	{
		if (string.IsNullOrEmpty(avater))
		{
			return;
		}
		// Each SetData call loads and instantiates a new model from the HKSprite/HKMonster bundle
		// path.
		var obj = HKResLoad.GetInstance().Load(avater, false, AssetBundleType.Prefab, "HKSprite/HKMonster", false) as GameObject;
		my_3DModel = (GameObject)GameObject.Instantiate(obj);
		if (my_3DModel != null && nativeComponents != null)
		{
			// The native component takes the model with a callback that destroys it when released.
			// Scale, position and rotation are fixed, and dragging is enabled.
			nativeComponents.SetNativeModel(my_3DModel, NativeModelType.RoleModel, (_o) =>
			{
				Destroy(_o);
			}).SetLocalScale(180f).SetLocalPos(90, -180, 1000).SetLocalEulerAngles(0, 180, 0).SetDrag(true);
		}
	}
	#endregion
}
