using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 场景触发器的事件 HKTriggerEventDefine.TrapEvent.PlaySceneTrap：启动一个场景机关。
/// Params (as HKDynamicTrapManager reads a dynamic trap's): [0] the trap's id, [1] its target type
/// (SceneTrapDefine.TargetType by name), [3] the damage ratio of the target's max HP, [4] knock back,
/// [5] knock down.
/// </summary>
public class Trigger_E_PlaySceneItem : NewTriggerBase
{
    public override void Executed(GameObject target, Action<bool> callback)
    {
        if (Params.Count < 6)
        {
            callback(false);
            return;
        }
        int id = int.Parse(Params[0]);
        bool found = false;
        foreach (HKSceneTrapBase trap in UnityEngine.Object.FindObjectsOfType<HKSceneTrapBase>())
        {
            if (trap.id != id)
            {
                continue;
            }
            InitTrap(trap, Params);
            trap.Play();
            found = true;
        }
        callback(found);
    }

    /// <summary>
    /// 按参数设置机关：目标类型，播放音效与特效的方法，以及碰到物体时的伤害
    /// </summary>
    public static void InitTrap(HKSceneTrapBase _trap, List<string> _params)
    {
        if (null == _trap || null == _params || _params.Count < 6)
        {
            return;
        }
        _trap.mTargetType = (SceneTrapDefine.TargetType)Enum.Parse(typeof(SceneTrapDefine.TargetType), _params[1]);
        _trap.Init(HKSceneTrapManage.PlayAudio, HKSceneTrapManage.PlayEffect, HKSceneTrapManage.PlayAudioByVector3);
        float radio = float.Parse(_params[3]);
        bool isBack = bool.Parse(_params[4]);
        bool isDown = bool.Parse(_params[5]);
        _trap.mAction = delegate (GameObject o, Action action)
        {
            HKSceneTrapManage.Dam(_trap, o, radio, action, isDown, isBack);
        };
    }
}
