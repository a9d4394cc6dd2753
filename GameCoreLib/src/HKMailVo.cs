using System;

/// <summary>
/// 一封系统邮件
/// </summary>
public class HKMailVo : HKContactVo
{
    public int mail_id;
    public int modelID;
    public string title;
    public bool isRead;
    /// <summary>
    /// 有附件
    /// </summary>
    public bool hasFujian;
    /// <summary>
    /// 附件已领取(没有附件时为true)
    /// </summary>
    public bool isGetReward;
    /// <summary>
    /// 置顶
    /// </summary>
    public bool isTop;
    /// <summary>
    /// 发送时间
    /// </summary>
    public DateTime Date;
    /// <summary>
    /// 收到时剩余的有效秒数，0以下为不限时
    /// </summary>
    public long countTime;
    /// <summary>
    /// 收到时的Time.time，与countTime一起算剩余时间
    /// </summary>
    public float time_ticks;
}
