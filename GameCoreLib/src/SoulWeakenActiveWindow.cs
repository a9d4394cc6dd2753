/*
 * A modal window with three tab buttons that switch between an up-star panel, an up-skill panel
 * and a JinSheng panel, each fed from turnedItem in the SoulWeakenWindowData singleton. Awake
 * registers the tabs with the base window, and OnOpen and RefreshWindow both start on the star tab
 * by routing through OnTabButtonClick. That method shows only the clicked tab's highlight and
 * panel, loads that panel when an item is set, then calls ShutReadPoint to refresh the red
 * markers. The guide callbacks only write log lines.
 */
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SoulWeakenActiveWindow, LayerType = WindowLayerType.ModalWindow)]
public class SoulWeakenActiveWindow : HKUIWindowBase, HKGuideCommpant
{
	public GameObject g_RightMenu;

	public HKUIMenuItem b_RightMenuStar;

	public HKUIMenuItem b_RightMenuSkill;

	public HKUIMenuItem b_RightMenuJinSheng;

	public GameObject g_ActiveWin;

	public GameObject g_UpStarPanel;

	public GameObject g_UpSkillPanel;

	public GameObject g_ComTop;

	public GameObject g_JinShengPanel;

	public HKUINativeComponent NativeEffect;

	public HKUINativeComponent NativeEffect_Com;

	public HKUINativeComponent NativeEffect_Star;

	private void Awake()
	{
		// Registering the tabs in Awake lets the base class's tab handling know them before OnOpen
		// selects one.
		base.AddTabButton(this.b_RightMenuStar);
		base.AddTabButton(this.b_RightMenuSkill);
		base.AddTabButton(this.b_RightMenuJinSheng);
	}

	public override void OnOpen()
	{
		base.OnOpen();
		this.g_RightMenu.SetActive(true);
		b_RightMenuStar.gameObject.GetComponent<HKUIMenuItem>().ChangeSelected(true);
		b_RightMenuStar.spriteSelect.gameObject.SetActive(true);
		OnTabButtonClick(b_RightMenuStar);
	}

	public void RefreshWindow()
	{
		// All three items are set explicitly here, so a tab left selected earlier is cleared
		// before the star tab is chosen again.
		this.b_RightMenuStar.gameObject.GetComponent<HKUIMenuItem>().ChangeSelected(true);
		this.b_RightMenuSkill.gameObject.GetComponent<HKUIMenuItem>().ChangeSelected(false);
		this.b_RightMenuJinSheng.gameObject.GetComponent<HKUIMenuItem>().ChangeSelected(false);
		OnTabButtonClick(b_RightMenuStar);
		// Unlike in OnTabButtonClick, there is no null check here, so SetData receives null when
		// no item is chosen.
		g_UpStarPanel.GetComponent<SoulWeakenUpStarPanel>().SetData(HKSingletonInst<SoulWeakenWindowData>.GetInstance().turnedItem, -1, false);
	}

	public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
	{
		base.OnTabButtonClick(_menuClickItem);
		this.b_RightMenuJinSheng.spriteSelect.gameObject.SetActive(_menuClickItem == this.b_RightMenuJinSheng);
		this.b_RightMenuStar.spriteSelect.gameObject.SetActive(_menuClickItem == this.b_RightMenuStar);
		this.b_RightMenuSkill.spriteSelect.gameObject.SetActive(_menuClickItem == this.b_RightMenuSkill);
		// If the clicked item is none of the three tabs, all three panels end up hidden.
		g_JinShengPanel.gameObject.SetActive(_menuClickItem == this.b_RightMenuJinSheng);
		g_UpSkillPanel.gameObject.SetActive(_menuClickItem == this.b_RightMenuSkill);
		g_UpStarPanel.gameObject.SetActive(_menuClickItem == this.b_RightMenuStar);

		// The shared top area shows on the star and JinSheng tabs and hides on the skill tab.
		g_ComTop.gameObject.SetActive(_menuClickItem == this.b_RightMenuJinSheng || _menuClickItem == this.b_RightMenuStar);
		// With no item chosen, the panels are still shown or hidden but get no new data.
		if (HKSingletonInst<SoulWeakenWindowData>.GetInstance().turnedItem != null)
		{
			if (_menuClickItem == this.b_RightMenuSkill)
			{
				g_UpSkillPanel.GetComponent<SoulWeakenUpSkillPanel>().SetData(HKSingletonInst<SoulWeakenWindowData>.GetInstance().turnedItem.turnedType);
			}
			else if (_menuClickItem == this.b_RightMenuStar)
			{
				g_UpStarPanel.GetComponent<SoulWeakenUpStarPanel>().SetData(HKSingletonInst<SoulWeakenWindowData>.GetInstance().turnedItem, -1, false);
			}
			else if (_menuClickItem == this.b_RightMenuJinSheng)
			{
				g_JinShengPanel.GetComponent<SoulWeakenJinShengPanel>().Init(HKSingletonInst<SoulWeakenWindowData>.GetInstance().turnedItem);
			}
		}
		ShutReadPoint();
	}

	public void ShutReadPoint()
	{
		if (HKSingletonInst<SoulWeakenWindowData>.GetInstance().turnedItem != null)
		{
			// The star marker is keyed by the item's id, the skill marker by turnedType, and the
			// JinSheng marker by turnedType cast to int.
			b_RightMenuStar.ShowRed(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.StarCheackRedPoint(HKSingletonInst<SoulWeakenWindowData>.GetInstance().turnedItem.id));
			b_RightMenuSkill.ShowRed(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.SkillCheackRedPoint(HKSingletonInst<SoulWeakenWindowData>.GetInstance().turnedItem.turnedType));
			b_RightMenuJinSheng.ShowRed(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.JinShengRedPoint((int)HKSingletonInst<SoulWeakenWindowData>.GetInstance().turnedItem.turnedType));
		}
	}

	public void GuideProgress(HKGuideBaseData _baseData)
	{
		if (_baseData != null)
		{
			// Only guide step 1 logs anything; a null argument and all other steps do nothing.
			if (_baseData.sequence == 1)
			{
				HKDebug.LogOrange("引导第一步。。。。", "HKDEBUG");
			}
		}
	}

	public void GuideClear()
	{
		HKDebug.Log("引导完毕，处理后续事件", "g", "HKDEBUG");
	}

	public string GetInstanceName()
	{
		// The name is the full type name, so every instance of this window reports the same name.
		return GetType().FullName;
	}
}
