/*
 * A monster that shows a named child object at birth and hides it at death, and replaces the base
 * death with a timed sequence. DeadStart broadcasts event 1127 with the local id, moves the object
 * to the dead layer and plays a death effect and audio. Two seconds later DeadEnd clears the
 * spell, buffs and disabled actions and marks the sprite Dead. It then switches to the dissolve
 * shader and removes the sprite after one more second.
 */
using UnityEngine;


public class HKMonster_1415 : HKSpriteMonsterL 
{

    #region private variables

    private GameObject eyeGo;

    #endregion


    #region public override methods

    public HKMonster_1415()
    {

    }

    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);
        // Looked up once here and used by Birth and Dead, so Init must run first; if the child is
        // absent, the .gameObject access throws.
        eyeGo = gameObject.transform.FindChild("Evn_C5S7_Jiguan_Tuguai_A").gameObject;
        AddDisableAction(HKSpriteStateDisableActionDefine.joy);
    }

    public override void Birth()
    {
        base.Birth();
        eyeGo.SetActive(true);
    }

    public override void Dead()
    {
        eyeGo.SetActive(false);
        // The base Dead is not called; the whole death sequence runs from DeadStart.
        DeadStart();
    }

    #endregion
    public void DeadStart()
    {
        HKEventSystem.getInstance().broadcastEvent(1127, localId);
        gameObject.layer = LayerMask.NameToLayer("HKSpriteDead");

        HKEffectDataBase data = new HKEffectDataBase()
        {
            path = "FX/CH/CH_M064/CH_M064_Dead",
            effectBindPosType = EffectBindPosType.None,
            IsRelativelyCoordinate = false
        };
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(data, HKTransform.gameObject);

        DeadAudio();
        vp_Timer.In(2, () =>
        {
            DeadEnd();
        });
    }

    public void DeadEnd()
    {
        if (currentSpellDataL != null)
        {
            CurrentSpellDataL = null;
        }
        if (spriteBuff != null)
        {
            spriteBuff.RemoveAllBuff();
        }
        // Clearing first leaves Dead as the only disabled action once it is added below.
        if (disableActions != null && disableActions.Count > 0)
        {
            disableActions.Clear();
        }
        AddDisableAction(HKSpriteStateDisableActionDefine.Dead);
        HKSingletonMonoBehaviour<HKShaderManager>.GetInstance().ChangeGameobjectShader(gameObject, HKShaderDefine.HKShaderType.Dissolve);

        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(1, () =>
        {
            RemoveSprite(localId);
        });
    }
}
