/*
 * Fires a trap once, when a collider of the configured target type enters its trigger after Init
 * has run. The target is matched by the component it carries. On a match, the trap calls Excuted
 * and then ignores every later entry.
 */
using UnityEngine;
using System;

public class EnterTrap : HKTrapBase
{
    /// <summary>
    /// Triggers are ignored until Init has run, so config is set before it is read.
    /// </summary>
    bool isInit = false;
    /// <summary>
    /// Set right after Excuted is called, not in its callback, so the trap fires once even if the
    /// result comes later.
    /// </summary>
    bool isFinish = false;
    public override void Init(TrapConfig _config)
    {
        base.Init(_config);
        isInit = true;
    }
    void OnTriggerEnter(Collider collision)
    {
        if (!isInit) 
        {
            return;
        }
        if (isFinish) 
        {
            return;
        }
        if (collision.gameObject != null) 
        {
            bool isIn=false;
            // For example, with TargetType Monster, a collider carrying HKSpriteMonsterL counts. A
            // type without a case reaches default and never counts.
            switch (config.TargetType)
            {
                case SpriteType.Monster:
                    if (collision.gameObject.GetComponent<HKSpriteMonsterL>() != null)
                    {
                        isIn = true;
                    }
                    break;
                case SpriteType.Hero:
                    if (collision.gameObject.GetComponent<HKHeroL>() != null)
                    {
                        isIn = true;
                    }
                    break;
                case SpriteType.Player:
                    if (collision.gameObject.GetComponent<HKPlayerL>() != null)
                    {
                        isIn = true;
                    }
                    break;
                case SpriteType.PlotNpc:
                    HKSpriteMonsterL monsterL = collision.gameObject.GetComponent<HKSpriteMonsterL>();
                    // A monster counts as a plot NPC only if this exact component is among the
                    // values of plotSpriteLDictionary.
                    if (monsterL != null && HKSingletonMonoBehaviour<HKGuanQiaPlay>.GetInstance().plotSpriteLDictionary.ContainsValue(monsterL))
                    {
                        isIn = true;
                    }
                    break;
                case SpriteType.Mercenl:
                    if (collision.gameObject.GetComponent<HKMercenL>() != null)
                    {
                        isIn = true;
                    }
                    break;
                default:
                    break;
            }
                        //看看进去的是不是家伙
                        if (isIn) 
            {
                HKDebug.Log("有东西进来了", ColorType.GREEN);
                // Excuted receives this trap's own gameObject, not the collider that entered.
                Excuted(gameObject, delegate(bool result)
                {
                    if (result)
                    {
                        try
                        {
                        }
                        catch (Exception)
                        {
                            HKDebug.Log("机关:" + config.Name + "被二次删除.", ColorType.RED);
                        }
                    }
                });
                isFinish = true;
            }
        }
    }
}
