/*
 * Modal window for entering a redeem code: a button click sends a non-empty code through the
 * request manager and clears the field, while an empty field shows a tip instead.
 */
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GiftChangeView, LayerType = WindowLayerType.ModalWindow)]
public class HKUIGiftExchangeView : HKUIWindowBase
{
	public UIButton getBtn;
	public UIInput codeInput;

	void Start(){
		EventDelegate.Add (getBtn.onClick, EventClick_ExchangeInput);
	}

	public override void OnOpen ()
	{
		base.OnOpen ();
		RefershData ();
	}

	protected override void RegisterEvent ()
	{
		base.RegisterEvent ();
	}
		
	// 刷新页面数据
	public void RefershData(){
		codeInput.value = string.Empty;
	}

	//点击兑换按钮
	void EventClick_ExchangeInput(){
		string input = codeInput.value;
		if (string.IsNullOrEmpty (input)) {
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance ().sendRoleMsg (HKI18NDefine.ExchangedCodeNull, 0);
			return;
		}
		HKRequestManager.getInstance().SendCDK (input);
		// Clearing right after sending means a repeat click with no new input hits the empty-code
		// tip.
		codeInput.value = string.Empty;
	}

}
