/*
 * Shows a rim shader on the sprite when the buff's birth effect plays and restores the default
 * shader when its death effect plays; the empty BuffUpdate override means updates do nothing and
 * never reach the base update.
 */
using UnityEngine;

public class HKBuffSuperArmor : HKBuffL
{
    public HKBuffSuperArmor(table_buff _buffData)
        : base(_buffData)
    {
    }

    public override void BuffUpdate(float updateTime)
    {
    }

    public override void PlayBuffBirthInfo(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        HKSingletonMonoBehaviour<HKShaderManager>.GetInstance().ChangeSpriteShader(_spriteL, HKShaderDefine.HKShaderType.Rim, -1);
    }

    public override void PlayBuffDeadInfo(HKSpriteL _spriteL)
    {
        HKSingletonMonoBehaviour<HKShaderManager>.GetInstance().ResumeDefaultShader(_spriteL);
    }
}
