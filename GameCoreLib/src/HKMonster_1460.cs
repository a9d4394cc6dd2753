/*
 * A monster that attaches an idle effect at birth and, on death, despawns it and plays a break
 * effect in its place, both with world rotation zero. The handle returned by HKExecuteEffect is
 * kept in birthEffect, so Dead despawns that exact instance after the base death runs.
 */
using UnityEngine;

public class HKMonster_1460 : HKSpriteMonsterL
{
    #region private variables

    /// <summary>
    /// 出生时播放的特效对象
    /// </summary>
    private GameObject birthEffect;
    #endregion

    public HKMonster_1460()
    {

    }


    public override void Birth()
    {
        base.Birth();
        HKEffectDataBase data = new HKEffectDataBase()
        {
            path = "FX/EVN/COM/FX_Evn_C04_Boot_Idle",
            IsRelativelyCoordinate = true,
            worldRotationZero = true
        };
        birthEffect = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(data, gameObject);
    }


    public override void Dead()
    {
        base.Dead(); 

        //关闭出生特效
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(birthEffect);
        // Cleared after despawning so the field no longer refers to the returned effect.
        birthEffect = null;

        HKEffectDataBase data = new HKEffectDataBase()
        {
            path = "FX/EVN/COM/FX_Evn_C04_Boot_Break",
            IsRelativelyCoordinate = true,
            worldRotationZero = true
        };
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(data, gameObject);
    }
}
