/*
 * Runs a blood-fog skill in stages. StartEffectExecute spawns two effects on the owner and, if the
 * second holds an HKXuewuCollider in its children, gives that collider a back-reference to this
 * spell. ExecuteHurt takes a fog object, plays an explosion effect on it and stores it in
 * allBloodFogGameObjects, then starts a repeating damage timer over all stored fog objects and a 7
 * second cleanup that destroys them. The fog list is shared by every ExecuteHurt call, so damage
 * ticks and cleanup cover fog objects from earlier and later calls alike.
 */
using System.Collections.Generic;
using UnityEngine;

#region Class: HKSpell_6003  艾乐文的大招
/**
   * Summary: 
   * HKSpell_6003 原英雄替身的所使用的技能，需继承自 HKSpellDataL 
   */
public class HKSpell_6003 : HKSpellDataL
{
    #region Field: global var

    public Dictionary<string, HKSpriteL> spriteL = new Dictionary<string, HKSpriteL>();

    /// <summary>
    /// Handle passed to the repeating damage timer started in ExecuteHurt.
    /// </summary>
    public vp_Timer.Handle timeHandler = new vp_Timer.Handle();

    // 所有特效血雾物体
    public List<GameObject> allBloodFogGameObjects = new List<GameObject>();

    // buff等级
    public int buffLevel = 1;

    /// <summary>
    /// Set in StartEffectExecute from the hand effect; stays null if that effect or component is
    /// missing.
    /// </summary>
    public HKXuewuCollider xuewuCollider;

    public bool isStartUpdate = false;

    #endregion

    public HKSpell_6003(table_skill _data, HKSpriteL _owner) : base(_data, _owner) { }

    public HKSpell_6003(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName) { }

    #region  Function: SpellStart() 技能开始执行
    public override void SpellStart()
    {
        base.SpellStart();


    } 
    #endregion

    #region Function: StartEffect() 释放特效
    public override void StartEffectExecute()
    {
        List<HKEffectDataBase> allData = new List<HKEffectDataBase>();

        HKEffectDataBase attackEffectDataBase = new HKEffectDataBase
        {
            path = "FX/CH/CH_M036/FX_CH_M036_Skill_Xuewu_01",
            effectBindPosType = EffectBindPosType.BindName,
            bindName = "Bone13"
        };

        allData.Add(attackEffectDataBase);

        HKEffectDataBase handAttackEffectDataBase = new HKEffectDataBase
        {
            path = "FX/CH/CH_M036/FX_CH_M036_Skill_Xuewu_02",
            IsRelativelyCoordinate = true,
            relativelybindLocalAngle = true
        };

        allData.Add(handAttackEffectDataBase);

        List<GameObject> results = ExecuteEffect(allData, owner.gameObject);

        // Index 1 is read as the hand effect, matching the order its entry was added to allData;
        // fewer than two results leaves the collider unset.
        if (results.Count >= 2)
        {
            GameObject handEffect = results[1];

            if (null != handEffect)
            {
                xuewuCollider = handEffect.GetComponentInChildren<HKXuewuCollider>();

                if (null != xuewuCollider)
                {
                    xuewuCollider.spelldataL = this;
                }
            }
        }
    }
    #endregion

    #region Function: SpellEnd() 技能结束执行
    public override void SpellEnd()
    {
        base.SpellEnd();
    }
    #endregion

    public void ExecuteHurt(GameObject _go)
    {
        HKDebug.Log("播放血雾的爆炸！！！", HKDebug.HKDebugType.g);

        HKEffectDataBase effectDatabase = new HKEffectDataBase
        {
            path = "FX/CH/CH_M036/FX_CH_M036_Skill_Xuewu_03",
            effectBindPosType = EffectBindPosType.None
        };

        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectDatabase, _go);

        allBloodFogGameObjects.Add(_go);

        // Starts after one second and, by vp_Timer's arguments, repeats 5 times one second apart;
        // each tick rescans every fog object stored at that moment.
        vp_Timer.In(1.0f, delegate ()
        {
            List<HKSpriteL> allSprites = new List<HKSpriteL>();

            foreach (var go in allBloodFogGameObjects)
            {
                List<HKSpriteL> results = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().
                               FindSpritesByTransform(go.transform, 3.6f, 180f, owner, HKSpriteDefine.HKSpritePower.Enemy);

                foreach (var item in results)
                {
                    // A sprite near several fog objects is added once, so it takes at most one hit
                    // per tick.
                    if (allSprites.Contains(item))
                        continue;

                    allSprites.Add(item);
                }
            }

            HKDebug.Log("hurt go count = " + allSprites.Count, HKDebug.HKDebugType.g);

            foreach (var trans in allSprites)
            {
                if (null == trans)
                {
                    continue;
                }

                HKAttackParams attackParams = PackageAttackParams(owner, trans);

                // Damage is applied without turning the target toward the source.
                attackParams.isRotationToSource = false;

                CallInjuredFunction(attackParams);
            }
         
        }, 5, 1f, timeHandler);


        // The list is shared, so the first cleanup to fire destroys every fog object stored so
        // far, including ones added by later ExecuteHurt calls, and then clears the list.
        vp_Timer.In(7, delegate ()
        {
            for (int i = 0; i < allBloodFogGameObjects.Count; i++)
            {
                GameObject go = allBloodFogGameObjects[i];

                if (null != go)
                {
                    GameObject.Destroy(go);
                }
            }
            allBloodFogGameObjects.Clear();
        });
    }

    public override void SpellUpdate()
    {
        base.SpellUpdate();
    }
}
#endregion
