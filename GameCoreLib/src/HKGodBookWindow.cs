/*
 * Modal GodBook window; open and close defer to HKUIWindowBase, and it declares a three-value
 * state enum and a button reference.
 */
using GameCoreLib;

[HKUITypeDefine( WindowType = HKUIDefine.WindowType.GodBookWindow, LayerType = WindowLayerType.ModalWindow )]
public class HKGodBookWindow : HKUIWindowBase {

	public enum MyState
	{
		Normal,
		Upgradeing,
		ApplyUpgrade,
	}

	public UIButton ShouJiButton;

	public HKGodBookWindow()
	{
    }

	public override void OnOpen()
	{
		base.OnOpen();
	}

	public override void OnClose()
	{
		base.OnClose();

	}

	public void SetShouJiButton()
	{

	}

	public void ShouJiOnClick()
	{

	}
}
