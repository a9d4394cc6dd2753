/*
 * Parses its parameter string as a float into the public percentage field, logs a message on
 * Execute, and overrides BuffUpdate with an empty body.
 */
using UnityEngine;

public class HKBuff_XiXue : HKBuffL
{
    public float percentage;

    public HKBuff_XiXue(table_buff _buffData)
        : base(_buffData)
    {
        // A missing or empty parameter string leaves percentage at 0.
        if (_buffData.parmams == null || _buffData.parmams.Length == 0)
        {
            HKDebug.Log(_buffData.name_i18n + "参数配置错误");
            return;
        }
        percentage = float.Parse(_buffData.parmams);
    }

    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);
        HKDebug.Log("吸血技能执行");
    }

    public override void BuffUpdate(float updateTime)
    {
    }
}
