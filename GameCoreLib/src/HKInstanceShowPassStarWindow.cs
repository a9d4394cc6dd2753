using GameCoreLib;
using UnityEngine;

/// <summary>
/// The instance's side panel beside the hero info: it shows in instances (not in the main city)
/// and counts down the minutes the instance lasts.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.InstanceShowPassStarWindow, LayerType = WindowLayerType.Permanent)]
public class HKInstanceShowPassStarWindow : HKUIWindowBase
{
    /// <summary>
    /// The panel's content; hidden in the main city.
    /// </summary>
    public GameObject contentGo;
    /// <summary>
    /// The time left.
    /// </summary>
    public UILabel lastTimeLabel;

    private string sceneName;
    private int lastSeconds;

    /// <summary>
    /// Shows the panel for the scene just loaded: hidden in the main city, shown elsewhere.
    /// </summary>
    public void ChangeStyle(string _sceneName)
    {
        sceneName = _sceneName;
        if (null != contentGo)
        {
            contentGo.SetActive(_sceneName != "HKScene_MainCity");
        }
    }

    /// <summary>
    /// Starts the countdown from the bloody land's (XueXing) time, in minutes.
    /// </summary>
    public void SetLastTime()
    {
        lastSeconds = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().GetXueXingMainTainMinute() * 60;
        CancelInvoke("UpdateLastTime");
        ShowLastTime();
        if (lastSeconds > 0)
        {
            InvokeRepeating("UpdateLastTime", 1f, 1f);
        }
    }

    private void UpdateLastTime()
    {
        lastSeconds--;
        ShowLastTime();
        if (lastSeconds <= 0)
        {
            CancelInvoke("UpdateLastTime");
        }
    }

    private void ShowLastTime()
    {
        if (null == lastTimeLabel)
        {
            return;
        }
        int _seconds = lastSeconds < 0 ? 0 : lastSeconds;
        lastTimeLabel.text = string.Format("{0:D2}:{1:D2}", _seconds / 60, _seconds % 60);
    }

    public override void OnClose()
    {
        base.OnClose();
        CancelInvoke("UpdateLastTime");
    }
}
