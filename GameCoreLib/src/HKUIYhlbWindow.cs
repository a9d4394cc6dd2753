/*
 * Runs a modal pack window driven by HKRechargeManager's shared YhlbData. OnOpen moves the window
 * under the front 2D UI root when needed, blocks OnReturn for half a second and refreshes.
 * OnUpdateInfo closes the window if the state is 2 or the item count isn't 3. Otherwise it fills
 * three material slots, sets the button caption and defers the model display. The button buys
 * while the state is 0 and claims otherwise; closing clears the 3D model and lets the activity
 * manager show a recommended window.
 */
using System;
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.YhlbWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIYhlbWindow : HKUIWindowBase
{
	public HKMaterialItem[] HKMaterialItems;
	public UITexture Background;

	public UILabel ButtonTitle;

	//-------模型展示相关
	private bool safeLock = false;
	public HKUICommond3DModelShow modelTools;
	public GameObject[] particles;
	public HKUIYhlbWindow() : base()
	{
	}
	/// <summary>
	/// Read from the manager on every access rather than cached.
	/// </summary>
	private HKRechargeDefine.YhlbData Data {
		get { 
			return HKRechargeManager.GetInstance().mYhlbData;
		}
	}

	#region 按钮事件

	public void OnBuy()
	{
		if(Data.YhlbState == 0)
		{
			HKRechargeManager.GetInstance().OnBuy(Data.Commodity);
		}
		else
		{
			HKRechargeManager.GetInstance().OnGet();
		}
	}

	#endregion

	#region 窗口生命周期

	public override void OnOpen()
	{			
		//调整窗口层级，修复窗口大小
		if (transform.parent.name != "HKUI Root_Front(2D)")
		{
			GameObject UIRoot_font = GameObject.Find("HKUI Root_Front(2D)");
			if (UIRoot_font != null)
			{
				transform.parent = UIRoot_font.transform;
			}
				
			// Reparenting does not change layers, so each child's layer is set to UIFront as well.
			List<Transform> AllChildren = HKFindTools.GetAllChildren (this.transform);
			for(int i = 0; i < AllChildren.Count; i++)
			{
				AllChildren [i].gameObject.layer = LayerMask.NameToLayer ("UIFront");
			}
		}
		//-------模型展示相关
		safeLock = true;
		// While safeLock is set, OnReturn ignores presses for the first 0.5 seconds after opening.
		HKToolsUtil.GetInstance().DelayExecute(0.5f,()=>{
			safeLock = false;
		});
		OnUpdateInfo();
	}

	public override void OnClose()
	{
		base.OnClose();
		HKActivityDataManager.GetInstance().ShowRecommendWin(HKUIDefine.WindowType.YhlbWindow);
		//-------模型展示相关
		modelTools.ClearModel();
	}

	public override void OnUpdateInfo()
	{
		if(Data.YhlbState == 2 || Data.YhlbItems.Count != 3)
		{
			HKUIManager.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
			HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.YhlbWindow, true);
			return;
		}

		for(int i = 0; i < 3; i++)
		{
			HKMaterialItems[i].SetData(Data.YhlbItems [i]);
			// Opening item info hides every particle object. Its close callback shows them again
			// and then clears itself, so it runs once per opening.
			HKMaterialItems[i].OnItemClick = (x) => {
				var info = HKUIManager.GetInstance().OpenWindow<HKUIItemInfomationWindow>(HKUIDefine.WindowType.ItemInfomationWindow, false);
				info.Init(x.data.itemModelId);
				info.OnWinClose = () =>{
					if(particles != null)
					{
						for(int i2=0;i2<particles.Length;i2++)
						{
							particles[i2].gameObject.SetActive(true);
						}
					}
					info.OnWinClose = null;
				};
				if(particles != null)
				{
					for(int i1=0;i1<particles.Length;i1++)
					{
						particles[i1].gameObject.SetActive(false);
					}
				}
			};
		}

		// Any state other than 0 reaching this point (2 has already closed the window) gets the
		// claim caption.
		if(Data.YhlbState == 0)
		{
			ButtonTitle.text = "Top up";
		}
		else
		{
			ButtonTitle.text = "Claim";
		}
		//-------模型展示相关
		HKToolsUtil.GetInstance().DelayExecute(0,()=>{
			ShowModel();
		});
	}

	/// <summary>
	/// 显示模型
	/// </summary>
	private void ShowModel () {
		List<table_item_model> itemDatas = DataBaseManager<HKItemDataManager,table_item_model>.GetInstance().
			GetItemDataByIds(Data.ShowEquipments);
		
		// Only logs the error; SetPlayer still receives the null or empty list.
		if (null == itemDatas || 0 == itemDatas.Count) {
			HKDebug.Error("首充礼包下发的模型装备错误:" + Data.ShowEquipments, "HKDEBUG");
		}
		modelTools.SetPlayer(itemDatas,null);
		modelTools.PackSprite(0, Vector3.zero, Vector3.zero, Vector3.one * 1.4f);
	}

	public void OnReturn()
	{
		if(safeLock)
		{
			return;
		}
		// Lifts the joystick ban and closes the window. The joystick panel reopens only if the
		// main city window is open while in the main city, or if the scene does not ban the
		// joystick.
		HKUIManager.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
		HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.YhlbWindow, true);
		if(CommonTools.IsInMainCity())
		{
			HKCityMainWindowLayer city = HKUIManager.GetInstance().GetWindow<HKCityMainWindowLayer>(HKUIDefine.WindowType.MainCity, false);
			if(city!=null && city.IsOpen)
			{
				HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
			}
		}
		else if (!CommonTools.InBanJoystickScene())
		{
			HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
		}
	}
	#endregion
}
