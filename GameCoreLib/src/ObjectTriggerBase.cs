/*
 * Resolves trigger parameters into the scene objects a trigger acts on, with Params[0] selecting
 * the kind of target and Params[1] giving its id. SpriteLs handles the sprite kinds (single,
 * group, hero, scene item) and GameObjects handles the object kinds (trap, scene gear). All merges
 * the two lists. Each getter re-parses Params and overwrites m_operation, so the field only
 * records the most recent read.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

#region 说明
/// <summary>
/// 根据事件类型和先决条件对玩家操作的物体进行控制
/// </summary>
#endregion

public class ObjectTriggerBase:NewTriggerBase
{
    #region 操作对象至少包含英雄，怪物，怪物群，场景物件
    //0	单个怪物：0 单个怪物id
    //1	怪物群：1 怪物群ID
    //2	英雄：2	
    //3	场景物件：3 物件id

    enum OperationObject
    {
        single=0,
        group=1,
        hero =2,
        sceneItem=3,
        trap=4,
        sceneGear=5
    }
    /// <summary>
    /// This is written by each property getter and is not read anywhere else.
    /// </summary>
    private OperationObject m_operation;

    

    #endregion
    #region IDS

    #endregion
    
    /// <summary>
    /// 获取一个怪物
    /// </summary>
    /// <param name="_param"></param>
    /// <returns></returns>
    public HKSpriteL GetHkSpriteL(string _param)
    {
        // The id "99" stands for the hero; any other value must parse as an int or int.Parse
        // throws.
        if (_param.Equals("99"))
            return HKSpriteManager.GetInstance().Hero;
        else
            return HKGuanQiaPlay.GetInstance().FindPlotNpcSpriteL(int.Parse(_param));
    }

    /// <summary>
    /// 获取一系列怪物
    /// </summary>
    public List<HKSpriteL> SpriteLs
    {
        get
        {
            List<HKSpriteL> val = new List<HKSpriteL>();
            // With fewer than two parameters there is no id, so an empty list comes back.
            if (Params.Count < 2) return val;

            // Enum.Parse accepts a member name or a numeric string, so "1" selects group. Values 4
            // and 5 fall through every case here, so trap and gear targets yield an empty sprite
            // list.
            m_operation = (OperationObject)Enum.Parse(typeof(OperationObject),Params[0]);
            switch (m_operation)
            {
                //单个怪物：0 id
                case OperationObject.single:
                    if (Params[1].Equals("99"))
                        val.Add(HKSpriteManager.GetInstance().Hero);
                    else
                        val.Add(HKGuanQiaPlay.GetInstance().FindPlotNpcSpriteL(int.Parse(Params[1])));
                    break;

                //怪物群：1 id
                case OperationObject.group:
                    // Only the first group whose configured ID matches contributes its monsters,
                    // because the loop breaks after copying them.
                    HKMonsterQunPlay[] qun = HKGuanQiaPlay.GetInstance().transform.GetComponentsInChildren<HKMonsterQunPlay>();
                    for (int i = 0; i < qun.Length; i++)
                    {
                        if (qun[i].Config.ID == int.Parse(Params[1]))
                        {
                            foreach (var t in qun[i].Monsters)
                            {
                                val.Add(t);
                            }
                            break;
                        }
                    }
                    break;


                //英雄：2
                case OperationObject.hero:
                    val.Add(HKSpriteManager.GetInstance().Hero);
                    break;


                //场景物件：3 id
                case OperationObject.sceneItem:
                    GameObject parent = GameObject.Find("SceneItemParent");

                    if (parent != null)
                    {
                        HKSpriteMonsterL[] monsters = parent.GetComponentsInChildren<HKSpriteMonsterL>();
                        for (int i = 0; i < monsters.Length; i++)
                        {
                            // The id is parsed and then printed again, so "007" matches an object
                            // named SceneTrap_7.
                            if (monsters[i].gameObject.name == ("SceneTrap_" + int.Parse(Params[1])))
                            {
                                val.Add(monsters[i]);
                            }

                        }
                    }
                    break;
            }

            return val;
        }
    }

    /// <summary>
    /// 获取所有的对象
    /// </summary>
    public List<GameObject> All
    {
        get
        {
            // GameObjects builds a fresh list on every read, so appending the sprites here does
            // not alter anything shared.
            List<GameObject> vals = GameObjects;
            foreach (var t in SpriteLs)
            {
                vals.Add(t.gameObject);
            }
           

            return vals;
        }
    }

    /// <summary>
    /// 获取游戏对象
    /// </summary>
    public List<GameObject> GameObjects
    {
        get
        {
            List<GameObject> val = new List<GameObject>();
            if (Params.Count < 2) return val;

            // Only the trap and sceneGear cases do anything; the sprite kinds return an empty list
            // here.
            m_operation = (OperationObject)Enum.Parse(typeof(OperationObject), Params[0]);
            switch (m_operation)
            {
                    //机关:4
                case OperationObject.trap:
                    List<HKTrapBase>  trapBases = HKGuanQiaPlay.GetTrap(int.Parse(Params[1]));
                    // When no trap group has this id, an error is logged and the empty list is
                    // returned.
                    if (trapBases == null)
                    {
                        HKDebug.Error("没有找到机关群："+Params[1]);
                        return val;
                    }
                    foreach (var t in trapBases)
                    {
                        val.Add(t.gameObject);
                    }
                    break;

//场景机关
                case OperationObject.sceneGear:
                    // Every gear in the scene with a matching gearId is added, not just the first
                    // one.
                    HKGearConfig[] config =UnityEngine.Object.FindObjectsOfType<HKGearConfig>();
                    foreach (var t in config)
                    {
                        if (t.gearId == int.Parse(Params[1]))
                        {
                            val.Add(t.gameObject);
                        }
                    }
                    break;
            }
            
            return val;
        }
    }


   

   
}
