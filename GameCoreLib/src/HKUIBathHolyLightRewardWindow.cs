/*
 * A modal reward popup that shows the experience gained with a leading plus sign. It closes when
 * its full-screen button is clicked. The stage window opens it and calls SetData right after.
 */
using CatLib;
using CatLib.API.Timer;
using GameCoreLib;

/// <summary>
/// 沐浴神光奖励界面.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.BathHolyLightRewardWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIBathHolyLightRewardWindow : HKUIWindowBase
{
	public UIButton FullScreenBtn;

    public UILabel expLabel;

	private void Start()
    {
        EventDelegate.Add(FullScreenBtn.onClick, EventClick_CloseBtn);
	}

    public void SetData(long _expValue)
    {
        expLabel.text = string.Format("+{0}", _expValue);
    }

    private void EventClick_CloseBtn()
    {
        UIButton btn = UIButton.current;
        // Checks UIButton.current so that only a click on the full-screen button closes the
        // window.
        if (btn == FullScreenBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.Instance.CloseWindow(HKUIDefine.WindowType.BathHolyLightRewardWindow, true);
        }
    }
}
