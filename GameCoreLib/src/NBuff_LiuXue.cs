using System;

/// <summary>
/// 流血
/// </summary>
public class NBuff_LiuXue : HKBuffL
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
    public NBuff_LiuXue(table_buff _buffData)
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

        // parmams is "percent#fixed"; with fewer than two parts both stay 0 and each tick deals 0
        // damage.
        string[] infors = this.data.parmams.Split('#');
        if (infors.Length >= 2)
        {
            percent = Convert.ToSingle(infors[0]);
            value = Convert.ToInt32(infors[1]);
        }

        // Damage is dealt once at start as well as on every update.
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
	 * 对拥有者造成流血伤害
	 */
    private void DoIt()
    {
        if (owner.IsDead())
        {
            return;
        }

        // percent is of current HP, not maximum, so ticks shrink as HP falls: HP 1000, percent 5,
        // fixed 20 gives 70.
        double pValue = owner.Data.HP * 0.01 * percent;
        double dValue = pValue + value;
        // Truncated toward zero, so fractions of a point are dropped.
        owner.SpriteBuffInjured(this, (int)dValue);
    }
}
