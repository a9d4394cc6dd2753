/*
 * Picks one trigger per check from a group list and builds the condition and event objects that
 * triggers use. hasEvent calls each eligible item's condition against Target and stores the
 * highest-priority hit in WaittingRun without running it. ExecuteTrigger later runs that stored
 * item's event and updates its run count and timestamp, so callers use hasEvent first and then
 * ExecuteTrigger. The static factories map a trigger type and an enum value from
 * HKTriggerEventDefine to a fresh NewTriggerBase subclass, returning null for any value they do
 * not list, and GetNamesbyType supplies the enum names for each type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.CymeRix.HKTest.test_Dalrodex.test_Trigger;

public partial class NewTriggerManage 
{
    /// <summary>
    /// Object passed to every condition and event Executed call.
    /// </summary>
    GameObject Target;

    /// <summary>
    /// Items checked by hasEvent, each carrying its trigger settings, run count, last run time,
    /// condition (_Con) and event (_Eve).
    /// </summary>
    List<TriggerItem> Groups;

    /// <summary>
    /// Item chosen by the latest hasEvent call, or null when nothing matched; ExecuteTrigger reads
    /// it but does not clear it.
    /// </summary>
    TriggerItem WaittingRun;

    /// <summary>
    /// Returns true when at least one item's condition reports a hit, keeping the winner for
    /// ExecuteTrigger. The condition of every eligible item is called on each check, not just until
    /// the first hit.
    /// </summary>
    public bool hasEvent()
    {
        //====修改为不直接执行，使用完成统一执行，因为相机怕执行过程中被删除
        WaittingRun = null;

        foreach (var eve in Groups)
        {
            bool has = false;

            // Non-looping items are spent once hasTimes reaches ExcuteTimes, while looping items
            // ignore the count; for example, ExcuteTimes 1 with hasTimes 1 is skipped.
            if (!eve.Trigger.isLoop && eve.hasTimes >= eve.Trigger.ExcuteTimes) continue;

            // Cooldown in seconds, measured with DateTime.Now from the last ExecuteTrigger run:
            // with ExcuteSpin 3 and a gap of 2.5 s the item is skipped on this check.
            TimeSpan spin = DateTime.Now - eve.LastTime;
            if (spin.TotalSeconds < eve.Trigger.ExcuteSpin) continue;
            // has is read right after Executed returns, so only a callback invoked before that
            // return can mark the item as a hit; a later callback would change a local that is no
            // longer read.
            eve._Con.Executed(Target, (_ishas) =>
            {
                has = _ishas;
            });

            if (has)
            {
                if (WaittingRun == null) WaittingRun = eve;
                else
                {
                    // Only a strictly greater priority replaces the pick, so ties keep the earlier
                    // item in Groups: priorities 2, 5, 5 select the first 5.
                    if (WaittingRun.Trigger.Priority < eve.Trigger.Priority) WaittingRun = eve;
                }
            }
        }

        if (WaittingRun != null)
        {
            return true;
        }
        return false;
    }
    //====修改为不直接执行，使用完成统一执行，因为相机怕执行过程中被删除
    public void ExecuteTrigger()
    {
        if (WaittingRun == null) return;
        WaittingRun.LastTime = DateTime.Now;
        WaittingRun.hasTimes++;
        // The event's completion flag is ignored.
        WaittingRun._Eve.Executed(Target, (_isok) =>
        {
        });
    }

    static System.Action<bool> flm;

    /// <summary>
    /// Builds a new condition object for a monster AI condition type; only Node is mapped and every
    /// other value gives null.
    /// </summary>
    public static NewTriggerBase GetConditionInstance(HKTriggerEventDefine.MonsterAiCondition _type)
    {
        switch (_type)
        {
            case HKTriggerEventDefine.MonsterAiCondition.Node:
                return new Trigger_C_MonsterHealth();
        }

        return null;

    }

    /// <summary>
    /// Same pattern for monster-group conditions, where only Num is mapped.
    /// </summary>
    public static NewTriggerBase GetConditionInstance(HKTriggerEventDefine.MonsterQunCondition _type)
    {
        switch (_type)
        {
            case HKTriggerEventDefine.MonsterQunCondition.Num:
                return new Trigger_C_MonsterNum();
        }

        return null;

    }


    /// <summary>
    /// Returns the member names of the event enum tied to a trigger type, in the order
    /// Enum.GetNames gives (by underlying value).
    /// </summary>
    public static string[] GetNamesbyType(HKTriggerEventDefine.TriggerTypes _type)
    {
        switch (_type)
        {
            case HKTriggerEventDefine.TriggerTypes.MonsterQun:
                return Enum.GetNames(typeof(HKTriggerEventDefine.MonsterQunEvent));
                

            case HKTriggerEventDefine.TriggerTypes.Trap:
                return Enum.GetNames(typeof(HKTriggerEventDefine.TrapEvent));
                
            case HKTriggerEventDefine.TriggerTypes.Monster:
                return Enum.GetNames(typeof(HKTriggerEventDefine.MonsterAiEvent));
                
            case HKTriggerEventDefine.TriggerTypes.Camera:
                return Enum.GetNames(typeof(HKTriggerEventDefine.HKCameraEvent));
                
            case HKTriggerEventDefine.TriggerTypes.Hero:
                return Enum.GetNames(typeof(HKTriggerEventDefine.HkHeroEvent));
                
            case HKTriggerEventDefine.TriggerTypes.Plot:
                return Enum.GetNames(typeof(HKTriggerEventDefine.PlotTrap));
                
            case HKTriggerEventDefine.TriggerTypes.ObjectContorl:
                return Enum.GetNames(typeof(HKTriggerEventDefine.ObjectControl));
                
            case HKTriggerEventDefine.TriggerTypes.Mercen:
                return Enum.GetNames(typeof(HKTriggerEventDefine.HKMercenEvent));
                
            default:
                // Unlisted types fall back to MonsterAiEvent names, whereas GetEventInstance
                // returns null for them, so a name list can exist for a type that builds no
                // events.
                return Enum.GetNames(typeof(HKTriggerEventDefine.MonsterAiEvent));
               
        }

    }


    /// <summary>
    /// Dispatches to the typed overload by casting _i to that type's event enum. The cast itself
    /// never throws: a number matching no case in the chosen overload yields null, as does an
    /// unlisted trigger type.
    /// </summary>
    public static NewTriggerBase GetEventInstance(HKTriggerEventDefine.TriggerTypes _type,int _i)
    {
        switch (_type)
        {
            case HKTriggerEventDefine.TriggerTypes.Trap:
                return GetEventInstance((HKTriggerEventDefine.TrapEvent)_i);
                
            case HKTriggerEventDefine.TriggerTypes.MonsterQun:
                return GetEventInstance((HKTriggerEventDefine.MonsterQunEvent)_i);
                
            case HKTriggerEventDefine.TriggerTypes.Monster:
                return GetEventInstance((HKTriggerEventDefine.MonsterAiEvent)_i);
               
            case HKTriggerEventDefine.TriggerTypes.Camera:
                return GetEventInstance((HKTriggerEventDefine.HKCameraEvent)_i);

            case HKTriggerEventDefine.TriggerTypes.Hero:
                return GetEventInstance((HKTriggerEventDefine.HkHeroEvent)_i);
               
            case HKTriggerEventDefine.TriggerTypes.Plot:
                return GetEventInstance((HKTriggerEventDefine.PlotTrap)_i);
                
            case HKTriggerEventDefine.TriggerTypes.ObjectContorl:
                return GetEventInstance((HKTriggerEventDefine.ObjectControl)_i);
                
            case HKTriggerEventDefine.TriggerTypes.Mercen:
                return GetEventInstance((HKTriggerEventDefine.HKMercenEvent)_i);

            default:
                return null;
        }
    }


    /// <summary>
    /// Each typed overload below returns a newly constructed object per call, and an enum value
    /// missing from its switch returns null; here the three Mercen values AddQun, QunClear and
    /// TongGuan are mapped.
    /// </summary>
    public static NewTriggerBase GetEventInstance(HKTriggerEventDefine.HKMercenEvent _type)
    {
        switch (_type)
        {
            case HKTriggerEventDefine.HKMercenEvent.AddQun:
                return new Trigger_M_AddMercenQun();
            case HKTriggerEventDefine.HKMercenEvent.QunClear:
                return new Trigger_M_MercenQunClear();
            case HKTriggerEventDefine.HKMercenEvent.TongGuan:
                return new Trigger_M_MercenClearance();
        }
        return null;
    }

    /// <summary>
    /// Nine PlotTrap values are mapped to Trigger_P_ classes, and anything else returns null.
    /// </summary>
    public static NewTriggerBase GetEventInstance(HKTriggerEventDefine.PlotTrap _type)
    {
         switch(_type)
        {
            case HKTriggerEventDefine.PlotTrap.OpenFunctionWindow:
                return new Trigger_P_EventButtonWindow();
            case HKTriggerEventDefine.PlotTrap.MoveCamera:
                return new Trigger_P_MoveCamera();
            case HKTriggerEventDefine.PlotTrap.PlayPlot:
               return new Trigger_P_PlayPlot();
               
            case HKTriggerEventDefine.PlotTrap.SetFoCus:
                 return new Trigger_P_SetFocusName();
            case HKTriggerEventDefine.PlotTrap.SetTask:
                 return new Trigger_P_SetTask();
            case HKTriggerEventDefine.PlotTrap.AddTaskProc:
                return new Trigger_P_AddTaskProc();
            case  HKTriggerEventDefine.PlotTrap.HideCityNpc:
                return new Trigger_P_HideCityNpc();
            case HKTriggerEventDefine.PlotTrap.OpenSkipButton:
                return new Trigger_P_OpenSkipButton();
            case HKTriggerEventDefine.PlotTrap.CloseSkipButton:
                return new Trigger_P_CloseSkipButton();
        }
        return null;
    }

    /// <summary>
    /// Twenty-one ObjectControl values are mapped, and enum and class names do not always match.
    /// DropItems builds Trigger_O_Drop, ChangeShader builds Trigger_O_SetShader and SetAttackTarget
    /// builds Trigger_O_SetTarget, so trace by the case, not the name.
    /// </summary>
    public static NewTriggerBase GetEventInstance(HKTriggerEventDefine.ObjectControl _type)
    {
        switch(_type)
        {
            case HKTriggerEventDefine.ObjectControl.PlayAnimtion:
                 return new Trigger_O_PlayAnimation();
                
            case HKTriggerEventDefine.ObjectControl.CastSpell:
                return new Trigger_O_CastSpell();
                
            case HKTriggerEventDefine.ObjectControl.MoveToPos:
                return new Trigger_O_MoveToPos();
      
            case HKTriggerEventDefine.ObjectControl.LookToObject:
                return new Trigger_O_LookObject();

            case HKTriggerEventDefine.ObjectControl.Dead:
                return new Trigger_O_Dead();

            case HKTriggerEventDefine.ObjectControl.SetAttackTarget:
                return new Trigger_O_SetTarget();
        
            case HKTriggerEventDefine.ObjectControl.AiControl:
                return new Trigger_O_AiControl();

            case HKTriggerEventDefine.ObjectControl.Speak:
                return new Trigger_O_Speak();

            case HKTriggerEventDefine.ObjectControl.SetBossCamera:
                return new Trigger_O_SetBossCamera();

            case HKTriggerEventDefine.ObjectControl.CoinBoxDrop:
                return new Trigger_O_CoinBox();

            case HKTriggerEventDefine.ObjectControl.RandomInit:
                return new Trigger_O_SetRandomInit();

            case HKTriggerEventDefine.ObjectControl.SetTransform:
                return new Trigger_O_SetTransform();

            case HKTriggerEventDefine.ObjectControl.SetCameraTarget:
                return new Trigger_O_SetCameraTarget();

            case HKTriggerEventDefine.ObjectControl.ChangeAi:
                return new Trigger_O_ChangeAi();

            case HKTriggerEventDefine.ObjectControl.ChangeShader:
                return new Trigger_O_SetShader();

            case HKTriggerEventDefine.ObjectControl.ChangePower:
                return new Trigger_O_ChangePower();

            // MoveCamera here builds Trigger_O_MoveCamera, while the PlotTrap member of the same
            // name builds Trigger_P_MoveCamera, so the trigger type decides the class.
            case HKTriggerEventDefine.ObjectControl.MoveCamera:
                return new Trigger_O_MoveCamera();

            case HKTriggerEventDefine.ObjectControl.Invincible:
                return new Trigger_O_Invincible();

            case HKTriggerEventDefine.ObjectControl.PlayEffectWithTarget:
                return new Trigger_O_PlayEffectWithTarget();

            case HKTriggerEventDefine.ObjectControl.DropItems:
                return new Trigger_O_Drop();

            case HKTriggerEventDefine.ObjectControl.PosSetting:
                return new Trigger_O_PosSetting();
        }
        return null;
    }

    

    /// <summary>
    /// Only HeroEnterMap and PlayAnimation are mapped for hero events.
    /// </summary>
    public static NewTriggerBase GetEventInstance(HKTriggerEventDefine.HkHeroEvent _type)
    {
        switch (_type)
        {
            case HKTriggerEventDefine.HkHeroEvent.HeroEnterMap:
                return new Trigger_E_HeroEnterMap();

            case HKTriggerEventDefine.HkHeroEvent.PlayAnimation:
                return new Trigger_E_heroPlayAnimation();

        }
        return null;
    }

    /// <summary>
    /// Three MonsterAiEvent values are mapped, with Clearance building Trigger_E_TongGuan.
    /// MonsterAiEvent is also the enum GetNamesbyType falls back to.
    /// </summary>
    public static NewTriggerBase GetEventInstance(HKTriggerEventDefine.MonsterAiEvent _type)
    {
        switch (_type)
        {
            case HKTriggerEventDefine.MonsterAiEvent.Clearance:
                return new Trigger_E_TongGuan();

            case HKTriggerEventDefine.MonsterAiEvent.HideMonster:
                return new Trigger_E_HideMonster();

            case HKTriggerEventDefine.MonsterAiEvent.SetMonsterAi:
                return new Trigger_E_SetAi();
        }
        return null;
        
    }



    /// <summary>
    /// Only AddQun and DelQun are mapped for monster-group events.
    /// </summary>
    public static NewTriggerBase GetEventInstance(HKTriggerEventDefine.MonsterQunEvent _type)
    {
        switch (_type)
        {
            case HKTriggerEventDefine.MonsterQunEvent.AddQun:
                return new Trigger_E_AddQun();
                 
            case HKTriggerEventDefine.MonsterQunEvent.DelQun:
                return new Trigger_E_DelQun();
             
        }
        return null;
    }


    /// <summary>
    /// Twenty-three TrapEvent values are mapped, mostly to Trigger_E_ classes; LoopTrap builds
    /// Triiger_E_LoopTrap and AddObject builds Trigger_E_AddPrefab.
    /// </summary>
    public static NewTriggerBase GetEventInstance(HKTriggerEventDefine.TrapEvent _type)
    {
        switch (_type)
        {
            case HKTriggerEventDefine.TrapEvent.AddTrap: return new Trigger_E_AddTrap();

                
            case HKTriggerEventDefine.TrapEvent.DelTrap: return new Trigger_E_DelTrap();
              
                
            case HKTriggerEventDefine.TrapEvent.AddObject: return new Trigger_E_AddPrefab();
             

            case HKTriggerEventDefine.TrapEvent.AddSceneItem: return new Trigger_E_AddSceneItem();
               

            case HKTriggerEventDefine.TrapEvent.LoopTrap: return new Triiger_E_LoopTrap();
               

            case HKTriggerEventDefine.TrapEvent.PlayTrapAnimation: return new Trigger_E_TrapPlayAnimation();
             


            case HKTriggerEventDefine.TrapEvent.PlaySceneTrap: return new Trigger_E_PlaySceneItem();
              

            case HKTriggerEventDefine.TrapEvent.TrapMessage: return new Trigger_E_TrapMessage();
             


            case HKTriggerEventDefine.TrapEvent.CommitTask: return new Trigger_E_CommitTask();
               

            case HKTriggerEventDefine.TrapEvent.SceneWayPoint: return new Trigger_E_RegistSceneWayPoint();
                

            // RangeEvent is the one trap value that builds a Trigger_R_ class.
            case HKTriggerEventDefine.TrapEvent.RangeEvent:  return new Trigger_R_RangeEvent();
               
            case HKTriggerEventDefine.TrapEvent.SetTrapShader: return new Trigger_E_SetSceneTrapShader();
               

            case HKTriggerEventDefine.TrapEvent.OpenAndCloseSceneTrap: return new Trigger_E_OpenAndCloseSceneTrap();
                
            case HKTriggerEventDefine.TrapEvent.TrapCallback:return new Trigger_E_CallBackFunction();

            case HKTriggerEventDefine.TrapEvent.SetGuanQiaValue: return new Trigger_E_SetGuanQiaValue();

            case HKTriggerEventDefine.TrapEvent.LogicGuanQiaValue:  return new Trigger_E_LogicValue();

            case HKTriggerEventDefine.TrapEvent.DesotrySceneItem:return new Trigger_E_DestorySceneItem();

            case HKTriggerEventDefine.TrapEvent.SetWayPoint:return new Trigger_E_SetWayPoint();
            case HKTriggerEventDefine.TrapEvent.PlayEffectInWorld: return new Trigger_E_PlayEffectInWorld();
            case HKTriggerEventDefine.TrapEvent.BanTask: return new Trigger_E_BanTask();
            case HKTriggerEventDefine.TrapEvent.DirectionGuildController: return new Trigger_E_DirectionGuildController();

            case HKTriggerEventDefine.TrapEvent.DestoryAllMonster: return new Trigger_E_DestoryAllMonster();

            case HKTriggerEventDefine.TrapEvent.AutoFightLogic: return new Trigger_E_AutoFightLogic();
        }
        return null;
    }


    /// <summary>
    /// Sixteen camera-type values are mapped to Trigger_T_ classes, with some renamed on the way,
    /// such as SetGameSpeed to Trigger_T_SetTimeScale and PlaySound to Trigger_T_PlayAudio.
    /// </summary>
    public static NewTriggerBase GetEventInstance(HKTriggerEventDefine.HKCameraEvent type)
    {
        switch (type)
        {
            case HKTriggerEventDefine.HKCameraEvent.ActiveGameobject:
                return new Trigger_T_AddPrefab();//添加prefab

            case HKTriggerEventDefine.HKCameraEvent.CameraPath:
                return new Trigger_T_CameraPath();

            case HKTriggerEventDefine.HKCameraEvent.ActiveMainCamera:
                return new Trigger_T_ActiveCamera();

            case HKTriggerEventDefine.HKCameraEvent.SetTransform:
                return new Trigger_T_SetTransform();

            case HKTriggerEventDefine.HKCameraEvent.PlayAnimation:
                return new Trigger_T_PlayAnimation();

            case HKTriggerEventDefine.HKCameraEvent.ActiveObj:
                return new Trigger_T_ActiveObject();

            case HKTriggerEventDefine.HKCameraEvent.SetAniamtorSpeed:
                return new Trigger_T_SetAnimatorSpeed();

            case HKTriggerEventDefine.HKCameraEvent.SetGameSpeed:
                return new Trigger_T_SetTimeScale();

            case HKTriggerEventDefine.HKCameraEvent.Hide_ShowUI:
                return new Trigger_T_HideUI();

            case HKTriggerEventDefine.HKCameraEvent.FirstMonster:
                return new Trigger_T_FirstMonster();

            case HKTriggerEventDefine.HKCameraEvent.PlaySound:
                return new Trigger_T_PlayAudio();

            case HKTriggerEventDefine.HKCameraEvent.MainCameraChange:
                return new Trigger_T_ChangeMainCameraParam();

            case HKTriggerEventDefine.HKCameraEvent.PlayTimeNode:
                return new Trigger_T_TimeNodePlay();

            case HKTriggerEventDefine.HKCameraEvent.SetBlackWindow:
                return new Trigger_T_SetBlackWindow();

            case HKTriggerEventDefine.HKCameraEvent.StopGuanQiaTime:
                return new Trigger_T_StopGuanQiaTime();

            case HKTriggerEventDefine.HKCameraEvent.SetScreenEffect:
                return new Trigger_T_SetScreenEffect();
        }
        // Any other camera value, including one cast from an out-of-range int in
        // GetEventInstance(TriggerTypes, int), returns null.
        return null;
    }
}
