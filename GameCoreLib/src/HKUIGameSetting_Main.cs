/*
 * Acts as a menu whose toggle callbacks show one child from Windows and hide the rest. Both
 * handlers read UIToggle.current, so they must run inside an NGUI toggle change. OnOpen and
 * OnClose add and remove a ban on JoyPanel, so they must pair.
 */
using UnityEngine;
using GameCoreLib;
using UnityEngine.SceneManagement;

[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.GameSettingWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIGameSetting_Main : HKUIWindowBase
{
	public HKUIWindowBase[] Windows;

	public UnityEngine.GameObject MenuGameObejct;

	public void OpenSystemSetting()
	{
		// Returning when the toggle turns off means only the newly checked toggle switches
		// windows, so SetActive below always receives true.
		if (UIToggle.current.value == false)
			return;

		foreach (var item in Windows)
		{
			// Null slots are skipped here, but the chosen slot below is used unchecked and must be
			// non-null.
			if (item != null)
				item.gameObject.SetActive(false);
		}

		Windows[0].gameObject.SetActive(UIToggle.current.value);
		Windows[0].OnOpen();
    }

	public void OpenPush()
	{ }

	public void OpenUsernameSetting()
	{
		if (UIToggle.current.value == false)
			return;

		foreach (var item in Windows)
		{
			if (item != null)
				item.gameObject.SetActive(false);
		}
		// Windows needs at least three entries for this index.
		Windows[2].gameObject.SetActive(UIToggle.current.value);
		Windows[2].OnOpen();
	}

	public void OpenAboutUs()
	{ }


	public override void OnOpen()
	{
		base.OnOpen();

        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddBanWindow(HKUIDefine.WindowType.JoyPanel);
    }
    public override void OnClose()
    {
        base.OnClose();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
    }

}
