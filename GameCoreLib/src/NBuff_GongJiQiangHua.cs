using System;

/// <summary>
/// 攻击强化
/// </summary>
public class NBuff_GongJiQiangHua : HKBuffL
{
    /// <summary>
    /// 攻击强化系数
    /// </summary>
	private float valueK;

    /// <summary>
    /// 攻击强化值
    /// </summary>
    private int value;

	/// <summary>
	/// 构造
	/// </summary>
	/// <param name="_buffData"></param>
    public NBuff_GongJiQiangHua(table_buff _buffData)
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
		// parmams is a whole-number percentage; "20" gives 0.2. Non-integer text throws.
		valueK = Convert.ToInt32(this.data.parmams) * 0.01f;
		// Based on ServerAttack, not the current attack, so stacked buffs do not compound: 500 at
		// 20% gives 100.
		value = (int)(_spriteL.Data.ServerAttack * valueK);
		_spriteL.Data.attack += value;
    }
	
	/// <summary>
	/// buff消失
	/// </summary>
	/// <param name="_spriteL"></param>
	public override void Delete(HKSpriteL _spriteL)
    {
		// Subtracts the stored amount, so the revert matches the raise even if ServerAttack
		// changed since.
		_spriteL.Data.attack -= value;
        base.Delete(_spriteL);
    }
}
