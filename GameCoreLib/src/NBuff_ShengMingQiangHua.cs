using System;

/// <summary>
/// 生命强化
/// </summary>
public class NBuff_ShengMingQiangHua : HKBuffL
{
    /// <summary>
    /// 生命强化系数
    /// </summary>
	private float valueK;

    /// <summary>
    /// 生命强化值
    /// </summary>
    private int value;	
	
	/// <summary>
	/// 构造
	/// </summary>
	/// <param name="_buffData"></param>
    public NBuff_ShengMingQiangHua(table_buff _buffData)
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
		// parmams is a whole-number percentage; "15" gives 0.15. Non-integer text throws.
		valueK = Convert.ToInt32(this.data.parmams) * 0.01f;
		// Based on ServerMaxHP: 3000 at 15% adds 450 to hp_max; current HP is not touched.
		value = (int)(_spriteL.Data.ServerMaxHP * valueK);
		_spriteL.Data.hp_max += value;
    }
	
	/// <summary>
	/// buff消失
	/// </summary>
	/// <param name="_spriteL"></param>
	public override void Delete(HKSpriteL _spriteL)
    {
		// Subtracts the stored amount, so the revert is exact even if ServerMaxHP changed.
		_spriteL.Data.hp_max -= value;
        base.Delete(_spriteL);
    }
}
