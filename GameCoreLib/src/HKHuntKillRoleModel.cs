/// <summary>
/// 猎杀场里的一名角色
/// </summary>
public class HKHuntKillRoleModel
{
    public int heroId;
    public string name;
    public int job;
    /// <summary>
    /// 所在房间
    /// </summary>
    public HKHuntKillDefine.HuntKillRoom room;
    /// <summary>
    /// 同一房间里的排序
    /// </summary>
    public int orderID;
    public bool isRobot;
    public bool isDead;
}
