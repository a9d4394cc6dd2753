/// <summary>
/// 技能命中的力：击退、击倒、击飞的力度
/// </summary>
public class HitForceInfo
{
    /// <summary>
    /// 击退力
    /// </summary>
    public float hitBackForce;
    /// <summary>
    /// 击倒力
    /// </summary>
    public float hitDownForce;
    /// <summary>
    /// 击飞（受击）力
    /// </summary>
    public float hitForce;
}
