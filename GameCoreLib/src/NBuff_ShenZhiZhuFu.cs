/*
 * Raises max HP, attack, defence and the two hurt modifiers by the same percentage of their Server
 * base values. Each added amount is stored so that Delete subtracts exactly what Execute added.
 */
using System;

/// <summary>
/// 神之祝福
/// </summary>
public class NBuff_ShenZhiZhuFu : HKBuffL
{
	//各种数值的值
    float valueK;
    int max_hp_value;
    int attack_value;
    int defence_value;
    int attack_addtive_value;
    int attack_reduce_value;

	/// <summary>
	/// 构造
	/// </summary>
	/// <param name="_buffData"></param>
    public NBuff_ShenZhiZhuFu(table_buff _buffData)
        : base(_buffData)
    {
    }

	/// <summary>
	/// buff的执行效果
	/// </summary>
	/// <param name="_spriteL"></param>
	/// <param name="_caster"></param>
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);

        // Example: parameter "25" gives 0.25, so a ServerAttack of 400 adds 100 attack.
        valueK = Convert.ToInt32(this.data.parmams) * 0.01f;

        // The int cast truncates: 0.25 × 1003 = 250.75 becomes 250.
        max_hp_value = (int)(_spriteL.Data.ServerMaxHP * valueK);
        attack_value = (int)(_spriteL.Data.ServerAttack * valueK);
        defence_value = (int)(_spriteL.Data.ServerDefence * valueK);
        attack_addtive_value = (int)(_spriteL.Data.ServerAttackAddtive * valueK);
        attack_reduce_value = (int)(_spriteL.Data.ServerAttackReduce * valueK);

        _spriteL.Data.hp_max += max_hp_value;
        _spriteL.Data.attack += attack_value;
        _spriteL.Data.defence += defence_value;
        _spriteL.Data.a_r_hurt_add += attack_addtive_value;
        _spriteL.Data.a_r_hurt_red += attack_reduce_value;
    }

	/// <summary>
	/// buff消失
	/// </summary>
	/// <param name="_spriteL"></param>
	public override void Delete(HKSpriteL _spriteL)
    {
		// This uses the stored amounts and does not recompute them, so later changes to Server
		// values leave no leftover. Without an earlier Execute, all the amounts are 0.
		_spriteL.Data.hp_max -= max_hp_value;
        _spriteL.Data.attack -= attack_value;
        _spriteL.Data.defence -= defence_value;
        _spriteL.Data.a_r_hurt_add -= attack_addtive_value;
        _spriteL.Data.a_r_hurt_red -= attack_reduce_value;

        base.Delete(_spriteL);
    }
}
