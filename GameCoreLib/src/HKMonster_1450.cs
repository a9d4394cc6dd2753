/*
 * A monster whose death is handled entirely here, without calling the base Dead. Dead stops the
 * current spell's audio, clears the disabled actions, adds Dead and moves the object to the dead
 * layer. It then plays blood and ghost effects and death sounds, switches to the dissolve shader
 * and removes the sprite in the same call. Head info UI is hidden once birth ends. parentId and
 * parentSprite are public fields that are not read anywhere in this code.
 */
using UnityEngine;

public class HKMonster_1450 : HKSpriteMonsterL
{
    #region public variables

    /// <summary>
    /// 战士分裂出来的小怪，需要记录战士的localID
    /// </summary>
    public int parentId = 0;

    /// <summary>
    ///激活后创建的战士，它的父级是谁
    /// </summary>
    public HKSpriteL parentSprite = null;

    #endregion 

    public HKMonster_1450()
    {

    }

    public override void Birth()
    {
        base.Birth();
    }

    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);
    }

    public override void BirthEnd()
    {
        base.BirthEnd();
        // ui can be null, so the hide is skipped when no UI is attached.
        if (null != ui)
        {
            ui.hideAllHeadInfo();
        }
    }

    public override void Dead()
    {
        if (currentSpellDataL != null)
        {
            CurrentSpellDataL.StopAllAduio();
            CurrentSpellDataL = null;
        }

        if (disableActions != null && disableActions.Count > 0)
        {
            disableActions.Clear();
        }
        // Clearing first leaves Dead as the only disabled action.
        AddDisableAction(HKSpriteStateDisableActionDefine.Dead);

        //需要更改死亡后的层级，防止出现死亡尸体玩家无法穿越挡住油桶
        gameObject.layer = LayerMask.NameToLayer("HKSpriteDead");

        // 怪物死亡光效
        HKEffectDataBase _effectData = new HKEffectDataBase()
        {
            path = "FX/CH/COM/FX_CH_Com_Dead_Blood_B",
            IsRelativelyCoordinate = true
        };
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(_effectData, HKTransform.gameObject);

        DeadAudio();

        //处理死亡后溶解的shader
        HKSingletonMonoBehaviour<HKShaderManager>.GetInstance().ChangeGameobjectShader(
            gameObject, HKShaderDefine.HKShaderType.Dissolve);

        //处理死亡后的幽灵特效
        _effectData = new HKEffectDataBase()
        {
            path = "FX/CH/COM/FX_CH_Com_Dead_Ghost",
            IsRelativelyCoordinate = true,
            relativelybindLocalAngle = true
        };
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(_effectData, HKTransform.gameObject);

        HKAudio.Play("Sound_SpriteDeath_3");

        // Removal happens right after the effects and sounds start, with no delay.
        RemoveSprite(localId);
    }
}
