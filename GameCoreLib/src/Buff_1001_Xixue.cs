/*
 * Lifesteal buff: Execute turns the percentage parameter into a fraction, and AddHP heals the
 * owner by that share of a positive damage value, plus one.
 */
using XLua;

/// <summary>
/// 该类使用于伤害层的吸血结果处理
/// </summary>
[Hotfix]
public class Buff_1001_Xixue : HKBuffL {
    private float paramsValue;
    public Buff_1001_Xixue(table_buff _buffData):base(_buffData)
    {

    }

    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);
        if (float.TryParse(data.parmams, out paramsValue))
        {
            paramsValue *= 0.01f;
        }
    }
	
	/// <summary>
    /// 吸血
    /// </summary>
    /// <param name="_value"></param>
    public void AddHP(float _value)
    {
        if (_value <= 0)
        {
            return;
        }

        if (null != owner)
        {
            // Example: 250 damage with parmams "10" gives 0.1, so (int)25 + 1 = 26 HP; an
            // unparsable parmams leaves the fraction at 0, which still heals 1.
            int xixueValue = (int)(_value * paramsValue) + 1;

            HKDebug.Log("吸血值 = " + xixueValue);
            owner.AddSpriteHP(xixueValue);
        }
    }
}
