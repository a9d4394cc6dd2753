/*
 * A withered-tree monster that removes its MecanimEvents component on Init and caches every
 * HKGearConfig_tree object found in the scene. Each hit shows the damage number and plays one of
 * three hit effects, picked at random, at the chest rig point. InjuredEffect flashes all cached
 * trees with a highlight shader for 0.5 before running the base injured effect.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 枯树怪
/// </summary>
public class HKMonster_3001 : HKSpriteMonsterL
{
    #region private variables

    private List<GameObject> treeList = new List<GameObject>();

    #endregion

    public HKMonster_3001()
    {

    }

    #region public override methods

    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);

        //Destroy 动画回调。。
        MecanimEvents me = gameObject.GetComponent<MecanimEvents>();
        // Removing the component stops its animation-event callbacks on this monster.
        if (me != null)
        {
            Destroy(me);
        }

        // Clearing first stops a repeated Init from duplicating entries. FindObjectsOfType returns
        // only active objects, so trees that are inactive or created later are not cached.
        treeList.Clear();
        foreach (HKGearConfig_tree tree in GameObject.FindObjectsOfType<HKGearConfig_tree>())
        {
            treeList.Add(tree.gameObject);
        }

    }

    public override void Dead()
    {
        base.Dead();
    }

    public override void BirthEnd()
    {
        base.BirthEnd();
    }

    public override void SpriteInjured(HKAttackParams _attackParams)
    {
        base.SpriteInjured(_attackParams);

        if (ui != null)
        {
            ui.ShowAttackNum(_attackParams.dam);
        }
        // The integer Random.Range excludes its maximum, so _index is 1, 2 or 3 and every case is
        // reachable; the initial _path only matters if that range changes.
        int _index = UnityEngine.Random.Range(1, 4);
        string _path = "FX/CH/COM/FX_CH_Com_Dead_Blood";
        switch (_index)
        {
            case 1:
                _path = "FX/CH/COM/FX_CH_Com_Dead_Blood_B";
                break;
            case 2:
                _path = "FX/CH/COM/FX_CH_Com_Hit_point_A";
                break;
            case 3:
                _path = "FX/CH/COM/FX_CH_Com_Dead_Blood";
                break;
        }

        HKEffectDataBase _effectData = new HKEffectDataBase()
        {
            path = _path,
            effectBindPosType = EffectBindPosType.Rig_Point_Chest,
            bindGameObject = HKTransform.gameObject,
            worldRotationZero = true
        };
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(_effectData, HKTransform.gameObject);
    }

    #endregion

    // 受伤闪烁
    public override void InjuredEffect(HKAttackParams _attackParams)
    {
        // 闪烁
        treeList.ForEach(s => HKSingletonMonoBehaviour<HKShaderManager>.GetInstance().ChangeGameobjectShader(
             s,
             HKShaderDefine.HKShaderType.Hightlight, 0.5f));

        // The trees flash before the base effect runs, and this happens on every call.
        base.InjuredEffect(_attackParams);
    }
}
