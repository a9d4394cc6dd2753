/*
 * Puts a rim shader on the target's game object in Execute and restores the default shader in
 * Delete; while active, it reports INJURED, BUFF and NOT_CUT_BLOOD as disabled actions.
 */
using UnityEngine;

public class Buff_1999 : HKBuffL
{
    public Buff_1999(table_buff _buffData) : base(_buffData)
    {
    }

    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);
        // The shader is set on the whole game object here, but Delete restores it through the
        // sprite rather than the object.
        HKSingletonMonoBehaviour<HKShaderManager>.GetInstance().ChangeGameobjectShader(_spriteL.gameObject,
            HKShaderDefine.HKShaderType.Rim, -1f);
    }

    public override bool isDisableAction(HKSpriteDefine.HKDisableAction action)
    {
        switch (action)
        {
            case HKSpriteDefine.HKDisableAction.INJURED:
                return true;
            case HKSpriteDefine.HKDisableAction.BUFF:
                return true;
            case HKSpriteDefine.HKDisableAction.NOT_CUT_BLOOD:
                return true;
            default:
                break;
        }
        return false;
    }

    public override void Delete(HKSpriteL _spriteL)
    {
        base.Delete(_spriteL);
        HKSingletonMonoBehaviour<HKShaderManager>.GetInstance().ResumeDefaultShader(_spriteL);
    }
}
