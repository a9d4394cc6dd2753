/// <summary>
/// 队伍里的一名队员
/// </summary>
public class HKUITeamInfoPlayerModel
{
    /// <summary>
    /// May be null; IsHero then returns false.
    /// </summary>
    public HKPlayerAvatarVo playerAvtarVo;
    public bool isLeader;
    /// <summary>
    /// 所在服务器(跨服队伍里队员按id和服务器一起区分)
    /// </summary>
    public int serverId;
    /// <summary>
    /// 血量比例(0到1)
    /// </summary>
    public float hpProgress = 1f;

    /// <summary>
    /// 是否是自己:角色id和服务器都相同
    /// </summary>
    public bool IsHero
    {
        get
        {
            // The null check runs first, so the id is read only when an avatar exists. A member
            // with the hero's id but a different ServerPhysicsId still gives false.
            return playerAvtarVo != null
                && playerAvtarVo.id == HKSpriteManager.heroId
                && serverId == HKSingletonMonoBehaviour<HKAccountData>.GetInstance().ServerPhysicsId;
        }
    }
}
