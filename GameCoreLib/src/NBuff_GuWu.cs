using System;

/// <summary>
/// 鼓舞(战技)
/// </summary>
public class NBuff_GuWu : HKBuffL
{
    /// <summary>
    /// 鼓舞系数
    /// </summary>
    private float addtive = 1.0f;

	/// <summary>
	/// 构造
	/// </summary>
	/// <param name="_buffData"></param>
    public NBuff_GuWu(table_buff _buffData)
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

        // parmams is a whole-number percentage; "150" gives 1.5, the multiplier written to
        // FightBuffAddtive.
        addtive = Convert.ToInt32(this.data.parmams) * 0.01f;

        if (null != _spriteL)
        {
            // Overwrites rather than stacks, so a second morale buff replaces the first one's
            // multiplier.
            _spriteL.Data.FightBuffAddtive = addtive;
        }
    }

    /// <summary>
    /// buff消失
    /// </summary>
    /// <param name="_spriteL"></param>
    public override void Delete(HKSpriteL _spriteL)
    {
        if (null != _spriteL)
        {
            // Resets to 1.0, the neutral multiplier, not to any value held before this buff began.
            _spriteL.Data.FightBuffAddtive = 1.0f;
        }

        base.Delete(_spriteL);
    }    
}
