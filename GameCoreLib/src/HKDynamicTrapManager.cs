/*
 * A singleton that spawns dynamic traps at runtime from the scene trap table. AddDynamicTrap loads
 * the table lazily through CheckTable and picks a config by id. It loads that config's prefab from
 * Resources and instantiates it under one shared group object, created on demand. It registers the
 * trap under a fresh GUID, applies its dynamic parameters, places it and plays it. ClearAllTrap
 * destroys the group and empties the registry.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HKDynamicTrapManager : HKSingletonMonoBehaviour<HKDynamicTrapManager> {

    /// <summary>
    /// Keyed by the localID that AddDynamicTrap assigns.
    /// </summary>
    Dictionary<string, HKSceneTrapBase> traps = new Dictionary<string, HKSceneTrapBase>();
    /// <summary>
    /// 配置列表
    /// </summary>
    HKSceneTrapList TrapTable;

    bool isDebug = true;

    /// <summary>
    /// 清空所有动态机关
    /// </summary>
    public void ClearAllTrap() {
        GameObject _trapGroup = GameObject.Find("动态机关组");
        if (_trapGroup != null) 
        {
            // Destroy only takes effect at the end of the frame. Renaming first stops a
            // GameObject.Find by this name in the same frame from returning the dying group.
            _trapGroup.name = string.Empty;
            Destroy(_trapGroup);
        }
        traps.Clear();
    }

    /// <summary>
    /// 添加动态机关
    /// </summary>
    /// <param name="_id">动态机关ID</param>
    /// <param name="_pos">位置</param>
    /// <param name="_rotation">方向</param>
    public HKSceneTrapBase AddDynamicTrap(int _id, Vector3 _pos, Vector3 _rotation) {
        Log("准备添加动态机关：" + _id);
        if (!CheckTable()) 
        {
            return null;
        }
        HKSceneTrapConfig _sceneTrapConfig = null;
        foreach (HKSceneTrapConfig v in TrapTable.TrapConfigs)
        {
            // Ids are offset by 1000. For example, _id 5 matches the first config whose
            // GroupGear[0] is 1005.
            if (v.GroupGear[0] == _id + 1000) 
            {
                _sceneTrapConfig = v;
                break;
            }
        }
        if (_sceneTrapConfig == null) 
        {
            Error("无法得到id：" + _id + "的动态机关，是否没有配置。");
            return null;
        }

        HKGearConfig _gearConfig = Resources.Load<HKGearConfig>("HKAsset/HKDynamicSceneTrap/" + _sceneTrapConfig.GroupName);
        if (_gearConfig == null) 
        {
            Error("无法找到机关：" + "HKAsset/HKDynamicSceneTrap/" + _sceneTrapConfig.GroupName);
            return null;
        }
        GameObject _trapGroup = GameObject.Find("动态机关组");
        if (_trapGroup == null)
        {
            _trapGroup = new GameObject("动态机关组");
        }
        // NGUITools.AddChild instantiates the prefab as a child of the group.
        GameObject _trapInstance = NGUITools.AddChild(_trapGroup, _gearConfig.gameObject);
        HKSceneTrapBase _sceneTrap = HKSceneTrapContainer.InitSceneTrap(_sceneTrapConfig, _trapInstance);
        _sceneTrap.localID = HKToolsUtil.GetGUID();
        traps.Add(_sceneTrap.localID, _sceneTrap);
        Trigger_E_PlaySceneItem.InitTrap(_sceneTrap, _sceneTrapConfig.DynamicParams);

        // Position and rotation are applied after initialisation and before Play. The position is
        // set in world space, not relative to the group.
        _sceneTrap.transform.position = _pos;
        _sceneTrap.transform.localEulerAngles = _rotation;
        _sceneTrap.Play();
        return _sceneTrap;
    }

    /// <summary>
    /// Reads the target type from _params[1], the damage ratio from [3], knockback from [4] and
    /// knockdown from [5]. Malformed text makes Enum.Parse or Parse throw.
    /// </summary>
    void TrapInit(HKSceneTrapBase _trap, List<string> _params) 
    {
        //targetType
        _trap.mTargetType = (SceneTrapDefine.TargetType)Enum.Parse(typeof(SceneTrapDefine.TargetType), _params[1]);
        _trap.Init(HKSceneTrapManage.PlayAudio, HKSceneTrapManage.PlayEffect, HKSceneTrapManage.PlayAudioByVector3);
        float radio = float.Parse(_params[3]);
        bool isDown = bool.Parse(_params[5]);
        bool isBack = bool.Parse(_params[4]);
        // The parsed values are captured once, so each later call reuses them.
        _trap.mAction = delegate(GameObject o, Action action)
        {
            HKSceneTrapManage.Dam(_trap, o, radio, action, isDown, isBack);
        };
        _trap.Play();
    }

    /// <summary>
    /// 检测是否能执行
    /// </summary>
    /// <returns></returns>
    bool CheckTable() 
    {
        // The list is cached after the first successful lookup. A failed lookup leaves it null, so
        // the next call tries again.
        if (TrapTable == null) 
        {
            HKSceneTrapTable _trapTable = Resources.Load<HKSceneTrapTable>("HKAsset/SceneTrap/HKSceneTrapTable");
            if (_trapTable == null) 
            {
                Error("找不到表:HKAsset/SceneTrap/HKSceneTrapTable");
                return false;
            }
            foreach (HKSceneTrapList _list in _trapTable.TapLists)
            {
                // Only the list with this scene name holds dynamic trap configs.
                if (_list.SceneName == "动态机关")
                {
                    TrapTable = _list;
                    break;
                }
            }
            if (TrapTable == null) 
            {
                Error("动态机关没有被配置，请先配置动态机关");
                return false;
            }
        }
        return true;
    }

    void Log(string _info) 
    {
        // Only informational logs are gated by isDebug; Error always logs.
        if (isDebug) 
        {
            HKDebug.Log(_info, ColorType.GREEN, "动态机关配置器");
        }
    }

    void Error(string _errorInfo) 
    {
        HKDebug.Error(_errorInfo, "动态机关配置器");
    }

}
