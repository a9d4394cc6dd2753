/// <summary>
/// 按服务器消息释放技能的精灵（如同步攻击的佣兵）
/// </summary>
public interface HKISpellByNet
{
    /// <summary>
    /// 服务器要求释放技能_spellId，目标_target，朝向_angle（绕y轴的角度）
    /// </summary>
    void NetMessage_PlaySpell(int _spellId, HKSpriteL _target, float _angle);
}
