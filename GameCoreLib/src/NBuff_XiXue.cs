using UnityEngine;

/// <summary>
/// 吸血
/// </summary>
public class NBuff_XiXue : HKBuffL
{
    /// <summary>
    /// 吸血的系数
    /// </summary>
    private float paramsValue;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="_buffData"></param>
    public NBuff_XiXue(table_buff _buffData)
        : base(_buffData)
    {
    }

    /// <summary>
    /// 执行buff
    /// </summary>
    /// <param name="_spriteL"></param>
    /// <param name="_caster"></param>
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);

        // parmams is a percentage of damage; "10" gives 0.1. If parsing fails the value stays 0
        // and each hit steals just 1.
        if (float.TryParse(data.parmams, out this.paramsValue))
        {
            this.paramsValue *= 0.01f;
        }
    }

    /// <summary>
    /// 执行吸血操作
    /// </summary>
    /// <param name="_value"></param>
    public void AddHP(float _value)
    {
        // Zero or negative damage never heals.
        if (_value <= 0) return;
        if (null != this.owner)
        {
            // The +1 makes every hit heal at least 1: 55 damage at 10% truncates to 5, plus 1
            // gives 6.
            int val = (int)(_value * this.paramsValue) + 1;

            HKDebug.Log("吸血值 = " + val, "g", "HKDEBUG");
            this.owner.AddSpriteHP(val);
        }
    }
}
