/// <summary>
/// 技能1042（乱冰）：精灵进入技能特效的触发区（HKLuanbingCollider）时受到技能伤害
/// </summary>
public class HKSpell_1042 : HKSpellDataL
{
    public HKSpell_1042(table_skill _data, HKSpriteL _owner) : base(_data, _owner) { }

    /// <summary>
    /// 精灵进入特效：敌方（与施法者阵营不同）活着的精灵受伤
    /// </summary>
    public void SpriteEnterEffectTrigger(HKSpriteL _sprite)
    {
        // Skips null input, dead sprites, and sprites with the owner's power value, so allies and
        // the caster themselves are never hit.
        if (null == _sprite || null == Owner || _sprite.IsDead() || _sprite.power == Owner.power)
        {
            return;
        }
        CallInjuredFunction(PackageAttackParams(Owner, _sprite));
    }
}
