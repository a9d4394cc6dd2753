/*
 * A countdown that Begin starts and Update ticks by frame time. Refresh writes the label only when
 * the whole seconds left change, and onTimeUpdate fires with each such change. onTimeOut fires
 * once when the time reaches zero.
 */
using UnityEngine;

/// <summary>
/// 挂在文本上的倒计时:每秒把剩余时间写进label，到0时调用onTimeOut
/// </summary>
public class HKSimpleTimer : MonoBehaviour
{
    public delegate void OnTimeOutDelegate(HKSimpleTimer _timer);
    // One argument, like OnTimeOutDelegate: the Lua bridge (__Gen_Delegate_Imp90) serves both.
    public delegate void OnTimeUpdateDelegate(HKSimpleTimer _timer);

    public UILabel label;
    public OnTimeOutDelegate onTimeOut;
    public OnTimeUpdateDelegate onTimeUpdate;

    private float leftTime;
    private bool running;
    private int shownSeconds = -1;

    /// <summary>
    /// 从_seconds秒开始倒数(重新开始也用它)
    /// </summary>
    public void Begin(float _seconds)
    {
        // Negative input starts at zero, which times out on the next frame.
        leftTime = Mathf.Max(0f, _seconds);
        running = true;
        // Resetting the shown value forces Refresh to write the label now, even if the seconds
        // match.
        shownSeconds = -1;
        Refresh();
    }

    void Update()
    {
        if (!running)
        {
            return;
        }
        leftTime -= Time.deltaTime;
        if (leftTime <= 0f)
        {
            leftTime = 0f;
            running = false;
            // The label shows zero before onTimeOut runs, and running is already false, so the
            // callback may call Begin again.
            Refresh();
            if (onTimeOut != null)
            {
                onTimeOut(this);
            }
            return;
        }
        Refresh();
    }

    /// <summary>
    /// 剩余的整秒数
    /// </summary>
    public int LeftSeconds
    {
        get { return Mathf.CeilToInt(leftTime); }
    }

    private void Refresh()
    {
        // Rounding up shows 2.3 seconds left as 3 and reaches 0 only at the end.
        int seconds = Mathf.CeilToInt(leftTime);
        if (seconds == shownSeconds)
        {
            return;
        }
        shownSeconds = seconds;
        if (label != null)
        {
            label.text = CommonTools.GetTimeStr(seconds);
        }
        if (onTimeUpdate != null)
        {
            onTimeUpdate(this);
        }
    }
}
