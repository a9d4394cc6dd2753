/*
 * Shows one buff's icon and remaining time from either a server buff or a local HKBuffL; each
 * SetData clears the other source, and SetLastTime reads whichever one is non-null.
 */
using XLua;

/// <summary>
/// 用于显示buff的item
/// </summary>
[Hotfix]
public class HKUIBuffItem : UnityEngine.MonoBehaviour {

    public UISprite spriteIcon;

    public UILabel labelLastTime;

    public ServerBackBaseBuff currBuff;

    public HKBuffL currBuffL;

    public TweenAlpha ta;
    /// <summary>
    /// 设置要显示的数据
    /// </summary>
    /// <param name="_buff"></param>
    public void SetData(ServerBackBaseBuff _buff)
    {
        ta.enabled = false;
        GetComponent<UIWidget>().alpha = 1f;
        currBuff = _buff;
        currBuffL = null;
        spriteIcon.spriteName = _buff.data.head_icon;
        SetLastTime();
    }
    /// <summary>
    /// 设置剩余时间
    /// </summary>
    public void SetLastTime()
    {
        float lastTime;
        if (currBuff != null)
        {
            // Remaining time is the lifetime minus the time elapsed since the recorded start, e.g.
            // liveTime 10 recorded at time 5 and read at 12.5 gives 2.5.
            lastTime = currBuff.liveTime - (UnityEngine.Time.time - currBuff.recordTime);
        }
        else
        {
            lastTime = currBuffL.liveTime - (UnityEngine.Time.time - currBuffL.startTime);
        }

        // At 3 seconds or less the alpha tween is enabled, and above that it is disabled.
        if (lastTime <= 3)
        {
            ta.enabled = true;
        }
        else
        {
            ta.enabled = false;
        }

        // Negative time shows "0s"; otherwise seconds are truncated, so 2.5 shows as 2.
        labelLastTime.text = lastTime > 0 ? CommonTools.GetSingleDigit((int)lastTime) : "0s";
    }

    public void SetData(HKBuffL _buff)
    {
        currBuffL = _buff;
        currBuff = null;
        spriteIcon.spriteName = _buff.data.head_icon;
        SetLastTime();
    }
}
