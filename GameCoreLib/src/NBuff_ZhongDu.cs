using System;

/// <summary>
/// 中毒
/// </summary>
public class NBuff_ZhongDu : HKBuffL
{
    /// <summary>
    /// 固定值伤害系数
    /// </summary>
    private int value = 0;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="_buffData"></param>
    public NBuff_ZhongDu(table_buff _buffData)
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

        // parmams is a flat damage per tick; non-integer text throws.
        this.value = Convert.ToInt32(this.data.parmams);
        // Poison hits once on start, then the same fixed amount on every update, with no scaling
        // by HP.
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
     * 执行中毒操作
     */
    private void DoIt()
    {
        if (owner.IsDead()) return;
        owner.SpriteBuffInjured(this, value);
    }
}
