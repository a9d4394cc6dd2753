using System;

/// <summary>
/// 公会成员(或入会申请者)一行的数据
/// </summary>
public class GuildManageItemModel
{
    public int id;
    public string MemberName;
    public int job;
    public int grade;
    public int vipGrade;
    public int jueweiLevel;
    /// <summary>
    /// 职位
    /// </summary>
    public int place;
    public int gongxian;
    public int fightNum;
    public bool isOnline;
    /// <summary>
    /// 申请入会的时间
    /// </summary>
    public DateTime applyTime;
    /// <summary>
    /// 职位加成
    /// </summary>
    public int placePlus;
    /// <summary>
    /// 累计奖励
    /// </summary>
    public int rewardAllNum;
}
