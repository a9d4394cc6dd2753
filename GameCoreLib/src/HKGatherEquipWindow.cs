/*
 * Shows a list of gather-equipment sets and lets the player claim a set's reward once every worn
 * slot meets that set's level and quality. HKGatherEquipWindow builds or reuses one
 * HKGatherEquipItem per set id and passes each row its vo through SetData. Each row works out its
 * own progress from the role's worn items. OnOpen moves the window under the front UI root before
 * filling the rows, and OnClose moves it back.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKGatherEquipItem : MonoBehaviour
{
	public UILabel title_label;

	public UIButton activeBtn;

	public UILabel state_label;

	public UILabel desc_label;

	public UILabel progress_label;

	public UILabel reward_label;

	private HKGatherEquipVo data;

	private void Awake()
	{
		EventDelegate.Add(activeBtn.onClick, OnBtnClick);
	}

	public void SetData(HKGatherEquipVo _data)
	{
		data = _data;
		// The object name carries the state: id 5 becomes "5" while state is 0 and "100005" for
		// any other state.
		gameObject.name = (data.id + ((data.state != 0) ? 100000 : 0)).ToString();
		title_label.text = data.name;
		desc_label.text = data.desc;
		reward_label.text = "HP +" + data.hp + "  ATK +" + data.atk + "\nDEF +" + data.def;
		// State 1 hides the claim button and clears the progress text; every other state is judged
		// from the worn items below.
		if (data.state == 1)
		{
			activeBtn.gameObject.SetActive(false);
			state_label.enabled = true;
			state_label.color = new Color(0.494117647f, 0.6784314f, 0.7215686f);
			state_label.text = "Complete";
			progress_label.text = string.Empty;
		}
		else
		{
			int num = 0;
			// Slots 1 to 8 are checked. A slot counts only if an item is worn there, its
			// grade_limit equals the set level exactly and its grade is at least the set quality.
			for (int i = 1; i <= 8; i++)
			{
				HKItemDataL bodyItemByPosition = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition((HKItemDefine.装备部位)i);
				if (bodyItemByPosition != null && bodyItemByPosition.itemModel.grade_limit == data.level && bodyItemByPosition.grade >= data.quality)
				{
					num++;
				}
			}
			// The claim button appears only when all eight slots qualify. For example, six
			// matching slots show "Incomplete" and "(6/8)" in the same dark red.
			if (num < 8)
			{
				activeBtn.gameObject.SetActive(false);
				state_label.enabled = true;
				state_label.color = new Color(0.4039216f, 0.03137255f, 0.11764706f);
				state_label.text = "Incomplete";
				progress_label.color = new Color(0.4039216f, 0.03137255f, 0.11764706f);
			}
			else
			{
				activeBtn.gameObject.SetActive(true);
				state_label.enabled = false;
				progress_label.color = new Color(0.494117647f, 0.6784314f, 0.7215686f);
			}
			progress_label.text = $"({num}/8)";
		}
	}

	private void OnBtnClick()
	{
		// Hero power is saved into the shared autoPutOnEquip state before the request. The id is
		// cast to byte, so only ids 0 to 255 are sent unchanged.
		HKApplicationDefine.autoPutOnEquip.beforePower = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.power;
		HKRequestManager.getInstance().ReqGetGatherEquipReward((byte)data.id);
	}
}
[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.GatherEquipWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKGatherEquipWindow : HKUIWindowBase
{
	public UnityEngine.GameObject itemPrefab;

	public UIGrid item_grid;

	public UISprite bg_Mask;

	public UILabel title_label;

	public Dictionary<int, HKGatherEquipItem> cacheItemList;

	private void Awake()
	{
		UIEventListener.Get(bg_Mask.gameObject).onClick += OnBgMaskClick;
		title_label.text = HKI18NDefine.Gather_equip_win_title;
	}

	/// <summary>
	/// Skips everything if the parent already has this name. If the root is not found, the parent
	/// stays the same but every descendant's layer is still changed.
	/// </summary>
	private void ToNormalLevel()
	{
		if (base.transform.parent.name != "HKUI Root(2D)")
		{
			UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("HKUI Root(2D)");
			if ((UnityEngine.Object)gameObject != (UnityEngine.Object)null)
			{
				base.transform.parent = gameObject.transform;
			}
			List<Transform> allChildren = HKFindTools.GetAllChildren(base.transform);
			for (int i = 0; i < allChildren.Count; i++)
			{
				allChildren[i].gameObject.layer = LayerMask.NameToLayer("UI");
			}
		}
	}

	private void ToHighLevel()
	{
		if (base.transform.parent.name != "HKUI Root_Front(2D)")
		{
			UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("HKUI Root_Front(2D)");
			if ((UnityEngine.Object)gameObject != (UnityEngine.Object)null)
			{
				base.transform.parent = gameObject.transform;
			}
			List<Transform> allChildren = HKFindTools.GetAllChildren(base.transform);
			for (int i = 0; i < allChildren.Count; i++)
			{
				allChildren[i].gameObject.layer = LayerMask.NameToLayer("UIFront");
			}
		}
	}

	public override void OnOpen()
	{
		base.OnOpen();
		ToHighLevel();
		RefreshData();
	}

	public override void OnClose()
	{
		base.OnClose();
		ToNormalLevel();
	}

	/// <summary>
	/// With no list, every vo in the data manager is shown. Rows are cached by vo id across calls,
	/// so a later call only re-runs SetData on the existing rows, and ids missing from the list
	/// keep their last content.
	/// </summary>
	public void RefreshData(List<HKGatherEquipVo> voList = null)
	{
		Dictionary<int, HKGatherEquipVo> gatherEquipData = HKSingletonMonoBehaviour<HKGatherEquipDataManager>.GetInstance().gatherEquipData;
		List<HKGatherEquipVo> list = null;
		if (voList == null)
		{
			list = gatherEquipData.Values.ToList();
		}
		else
		{
			list = voList;
		}
		if (cacheItemList == null)
		{
			cacheItemList = new Dictionary<int, HKGatherEquipItem>();
		}
		for (int i = 0; i < list.Count; i++)
		{
			HKGatherEquipItem value = null;
			if (!cacheItemList.TryGetValue(list[i].id, out value))
			{
				UnityEngine.GameObject gameObject;
				// When the first entry has no cached row, the template object itself becomes that
				// row; any other new row is a copy of it.
				if (i == 0)
				{
					gameObject = itemPrefab;
				}
				else
				{
					gameObject = UnityEngine.Object.Instantiate(itemPrefab);
				}
				gameObject.SetActive(true);
				gameObject.transform.parent = item_grid.transform;
				gameObject.transform.localScale = Vector3.one;
				value = gameObject.GetComponent<HKGatherEquipItem>();
				cacheItemList.Add(list[i].id, value);
			}
			value.SetData(list[i]);
		}
		item_grid.repositionNow = true;
	}

	private void OnBgMaskClick(UnityEngine.GameObject go)
	{
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GatherEquipWindow, true);
	}
}
