using System;

/// <summary>
/// 生命减弱
/// </summary>
public class NBuff_ShengMingRuoHua : HKBuffL
{
    /// <summary>
    /// 生命减弱系数
    /// </summary>
	private float valueK;

    /// <summary>
    /// 生命减弱值
    /// </summary>
    private int value;
	
	/// <summary>
	/// 构造
	/// </summary>
	/// <param name="_buffData"></param>
    public NBuff_ShengMingRuoHua(table_buff _buffData)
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
		// Stored as a negative: ServerMaxHP 1000 at 20% gives -200, which Delete subtracts back
		// out.
		value = (int)(_spriteL.Data.ServerMaxHP * -valueK);
		_spriteL.Data.hp_max += value;
    }
	
	/// <summary>
	/// buff消失
	/// </summary>
	/// <param name="_spriteL"></param>
	public override void Delete(HKSpriteL _spriteL)
    {
		// Restores hp_max only; current HP is not raised back.
		_spriteL.Data.hp_max -= value;
        base.Delete(_spriteL);
    }
}
