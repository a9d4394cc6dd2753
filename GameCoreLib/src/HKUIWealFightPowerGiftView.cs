/*
 * Modal window that fills its list with type 1 (hero power) gift entries through the view model,
 * rebuilding the list when opened and on refresh events.
 */
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.FightPowerGiftView, LayerType = WindowLayerType.ModalWindow)]
public class HKUIWealFightPowerGiftView : HKUIWindowBase
{
	public HKUIWealPowerUplevelViewModel powerViewModel;

	public override void OnOpen ()
	{
		base.OnOpen ();
		RefershData ();
	}

	protected override void RegisterEvent ()
	{
		base.RegisterEvent ();

		OnEvent(HKDispatcherEventDefine.EventRefersh_WealOneViewByType,(o)=>{
			// The event payload is cast to a byte, and only the value 1 triggers a rebuild.
			if((byte)o == (byte)1)
				RefershData();
		});
	}
		
	// 刷新页面数据
	public void RefershData(){
		powerViewModel.SetListData (1);
	}
}
