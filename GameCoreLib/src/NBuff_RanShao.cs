using System;

/// <summary>
/// 燃烧
/// </summary>
public class NBuff_RanShao : HKBuffL
{
    /// <summary>
    /// 固定值伤害系数
    /// </summary>
    private int value = 0;

    /// <summary>
    /// 百分比伤害系数
    /// </summary>
    private float percent = 0.0f;

	/// <summary>
	/// 构造
	/// </summary>
	/// <param name="_buffData"></param>
    public NBuff_RanShao(table_buff _buffData)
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

        // parmams is "percent#fixed"; with fewer than two parts both stay 0 and ticks deal
        // nothing.
        string[] infors = this.data.parmams.Split('#');
        if (infors.Length >= 2)
        {
            percent = Convert.ToSingle(infors[0]);
            value = Convert.ToInt32(infors[1]);
        }

        // Burning hits immediately on start, then again on each update.
        DoIt();
    }

	/// <summary>
	/// buff的Update效果
	/// </summary>
	/// <param name="updateTime"></param>
    public override void BuffUpdate(float updateTime)
    {
        base.BuffUpdate(updateTime);

        DoIt();
    }

	/*
	 * 对拥有者造成燃烧伤害
	 */
    private void DoIt()
    {
        if (owner.IsDead())
        {
            return;
        }

        // percent is of current HP: HP 800, percent 10, fixed 15 gives 95 per tick, dropping as HP
        // falls.
        double pValue = owner.Data.HP * 0.01 * percent;
        double dValue = pValue + value;
        // The cast truncates, so 95.9 deals 95.
        owner.SpriteBuffInjured(this, (int)dValue);
    }
}
