/*
 * Shows how long ago a chat time was and refreshes the label about once every 60 frames from the
 * stored DateTime. SetTime stores the time and fills the label at once. The static ParseTime
 * overloads turn an elapsed span into English text through ParseStr. The DateTime overload also
 * records the color flag in static noColor, which ParseStr and the float overload read, so the
 * flag is shared by all instances and lasts until the next call that passes it.
 */
using System;
using UnityEngine;

public class HKChatCutLine : MonoBehaviour
{
    public UILabel m_timeLabel;
    public DateTime dt;

    /// <summary>
    /// Set only by ParseTime(DateTime, bool); instance calls pass its current value back, so they
    /// never change it.
    /// </summary>
    private static bool noColor;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Time.frameCount % 60 == 0)
        {
            m_timeLabel.text = ParseTime(dt, noColor);
        }
    }

    public void SetTime(DateTime oldTime)
    {
        dt = oldTime;
        m_timeLabel.text = ParseTime(dt, noColor);
    }

    /// <summary>
    /// Takes a Time.time timestamp, so the elapsed seconds are measured on Unity's game clock
    /// rather than wall-clock time.
    /// </summary>
    public static string ParseTime(float _date)
    {
        float now = Time.time;
        return ParseStr(now - _date);
    }

    public static string ParseTime(DateTime oldTime, bool _noColor = false)
    {
        noColor = _noColor;
        DateTime now = DateTime.Now;
        TimeSpan timeSpan = now - oldTime;
        return ParseStr((float)timeSpan.TotalSeconds);
    }

    /// <summary>
    /// Buckets elapsed seconds, checked in order: 130 s gives 2 min ago, 7200 s gives 2 hr ago,
    /// 100000 s gives Yesterday. The colored branch wraps only the minute and hour numbers in an
    /// NGUI color tag.
    /// </summary>
    private static string ParseStr(float tempRef)
    {
        string showText = string.Empty;
        if (noColor)
        {
            if (tempRef < 60)
                showText = string.Format("In {0} min", 1);
            else if (tempRef < 120)
                showText = string.Format("{0} min ago", 1);
            else if (tempRef < 60 * 60)
                showText = string.Format("{0} min ago", (Mathf.FloorToInt(tempRef / (60))));
            else if (tempRef < 60 * 60 * 24)
                showText = string.Format("{0} hr ago", (Mathf.FloorToInt(tempRef / (60 * 60))));
            else if (tempRef < 60 * 60 * 24 * 2)
                showText = "Yesterday";
            else if (tempRef < 2592000)
                showText = Mathf.FloorToInt(tempRef / (60 * 60 * 24)) + "day(s) ago";
            else if (tempRef < 31536000)
                showText = Mathf.FloorToInt(tempRef / (60 * 60 * 24 * 30)) + "month(s) ago"; //一个月（暂按30天计算）  
            else
                showText = Mathf.FloorToInt(tempRef / (60 * 60 * 24 * 365)) + "year(s) ago"; //一年（暂按365天计算）
        }
        else
        {
            if (tempRef < 60)
                showText = string.Format("In {0} min", "[2fdcd6]1[-]");
            else if (tempRef < 60 * 2)
                showText = string.Format("{0} min ago", "[2fdcd6]1[-]");
            else if (tempRef < 60 * 60)
                showText = string.Format("{0} min ago", ("[2fdcd6]" + Mathf.FloorToInt(tempRef / (60)) + "[-]"));
            else if (tempRef < 60 * 60 * 24)
                showText = string.Format("{0} hr ago", ("[2fdcd6]" + Mathf.FloorToInt(tempRef / (60 * 60)) + "[-]"));
            else if (tempRef < 60 * 60 * 24 * 2)
                showText = "Yesterday";
            else if (tempRef < 2592000)
                showText = Mathf.FloorToInt(tempRef / (60 * 60 * 24)) + "day(s) ago";
            else if (tempRef < 31536000)
                showText = Mathf.FloorToInt(tempRef / (60 * 60 * 24 * 30)) + "month(s) ago"; //一个月（暂按30天计算）  
            else
                showText = Mathf.FloorToInt(tempRef / (60 * 60 * 24 * 365)) + "year(s) ago"; //一年（暂按365天计算）
        }
        return showText;
    }
}
