using System;

/// <summary>
/// 防御减弱
/// </summary>
public class NBuff_FangYuRuoHua : HKBuffL
{
	/// <summary>
	/// 减弱系数
	/// </summary>
	private float valueK;

	/// <summary>
	/// 减弱值
	/// </summary>
	private int value;	

	/// <summary>
	/// 构造
	/// </summary>
	/// <param name="_buffData"></param>
	public NBuff_FangYuRuoHua(table_buff _buffData)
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
		// parmams is a whole-number percentage; "30" gives 0.3. Convert.ToInt32 throws on text
		// that is not an integer.
		valueK = Convert.ToInt32(this.data.parmams) * 0.01f;
		// Negated so that Delete's subtraction restores it: ServerDefence 200 at 30% gives value
		// -60, and defence drops by 60.
		value = (int)(_spriteL.Data.ServerDefence * -valueK);
		_spriteL.Data.defence += value;
    }
	
	/// <summary>
	/// buff消失
	/// </summary>
	/// <param name="_spriteL"></param>
	public override void Delete(HKSpriteL _spriteL)
    {
		// Removes exactly what Execute added, so other changes made to defence meanwhile are kept.
		_spriteL.Data.defence -= value;
        base.Delete(_spriteL);
    }
}
