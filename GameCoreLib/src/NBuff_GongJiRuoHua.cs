using System;

/// <summary>
/// 攻击减弱
/// </summary>
public class NBuff_GongJiRuoHua : HKBuffL
{
    /// <summary>
    /// 攻击减弱系数
    /// </summary>
	private float valueK;

    /// <summary>
    /// 攻击减弱值
    /// </summary>
    private int value;

	/// <summary>
	/// 构造
	/// </summary>
	/// <param name="_buffData"></param>
    public NBuff_GongJiRuoHua(table_buff _buffData)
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
		// parmams is a whole-number percentage; "25" gives 0.25. Non-integer text throws.
		valueK = Convert.ToInt32(this.data.parmams) * 0.01f;
		// Stored as a negative amount; ServerAttack 400 at 25% gives value -100, and Delete's
		// subtraction adds it back.
		value = (int)(_spriteL.Data.ServerAttack * -valueK);
		_spriteL.Data.attack += value;
    }
	
	/// <summary>
	/// buff消失
	/// </summary>
	/// <param name="_spriteL"></param>
	public override void Delete(HKSpriteL _spriteL)
    {
		// Undoes only this buff's share, leaving other changes to attack in place.
		_spriteL.Data.attack -= value;
        base.Delete(_spriteL);
    }
}
