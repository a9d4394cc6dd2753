/*
 * Tracks the stage currently being played, in one scene-wide singleton. Traps are registered by id
 * in a static dictionary through AddTrap and RemoveTrap, and LordTrap enables them.
 * RegistTrapCallback stores callbacks by trap config name, and ExcuteTrap fires them. Trap points
 * are found by name among this object's child HKTrapItem components. LordGuanQia sets the stage
 * id, ToState changes the state only while a stage id or data exists, and ApplayLeaveGuanQia
 * reports the result to the server. ClearGuanQia then destroys traps and trap points and resets
 * the stage fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 当前正在进行的关卡：关卡数据、状态（进行/暂停）、关卡里的机关（按id登记）、
/// 机关点（HKTrapItem，按名字找）、剧情npc、机关回调。
/// </summary>
public class HKGuanQiaPlay : HKSingletonMonoBehaviour<HKGuanQiaPlay>
{
    /// <summary>
    /// 关卡里登记的机关，按机关id
    /// </summary>
    private static Dictionary<int, List<HKTrapBase>> trapDic = new Dictionary<int, List<HKTrapBase>>();

    /// <summary>
    /// 已加载过的机关id，按加载顺序
    /// </summary>
    private static List<int> lordTrapIds = new List<int>();

    /// <summary>
    /// 当前关卡的数据（通关时间、拾取的掉落等）
    /// </summary>
    public GuanQiaPlayData data;

    /// <summary>
    /// 当前关卡id（LordGuanQia 加载的那个，0 为没有）
    /// </summary>
    public int currentGuanQiaId;

    /// <summary>
    /// 关卡状态
    /// </summary>
    public GuanQiaState state = GuanQiaState.None;

    /// <summary>
    /// 正在进行的战斗副本的类型
    /// </summary>
    public E_AtkInstanceType AtkInstanceType;

    /// <summary>
    /// 需要守护的物体（圣物），没有时为空
    /// </summary>
    public GameObject ShengWu;

    /// <summary>
    /// 副本里最近死去的佣兵的服务器id
    /// </summary>
    public int DeadMercenId;

    /// <summary>
    /// 剧情npc，按配置id
    /// </summary>
    public Dictionary<int, HKSpriteL> plotSpriteLDictionary = new Dictionary<int, HKSpriteL>();

    /// <summary>
    /// 每个副本要预加载的精灵id，按精灵种类
    /// </summary>
    public Dictionary<int, Dictionary<HKSpriteDefine.HKSpriteType, List<int>>> monsterListDic = new Dictionary<int, Dictionary<HKSpriteDefine.HKSpriteType, List<int>>>();

    /// <summary>
    /// 机关回调，按名字（机关配置名）
    /// </summary>
    private Dictionary<string, Action<int>> trapCallbackDic = new Dictionary<string, Action<int>>();

    public static void Log(string _msg)
    {
        HKDebug.Log("[关卡] " + _msg);
    }

    /// <summary>
    /// 登记一个机关
    /// </summary>
    public static void AddTrap(int _id, HKTrapBase _trap)
    {
        // Creates the id's list on first use. A trap already in the list is not added again, so
        // registering twice does no harm.
        List<HKTrapBase> list;
        if (!trapDic.TryGetValue(_id, out list))
        {
            list = new List<HKTrapBase>();
            trapDic.Add(_id, list);
        }
        if (!list.Contains(_trap))
        {
            list.Add(_trap);
        }
    }

    /// <summary>
    /// 去掉一个机关的登记
    /// </summary>
    public static void RemoveTrap(int _id, HKTrapBase _trap)
    {
        List<HKTrapBase> list;
        if (trapDic.TryGetValue(_id, out list))
        {
            // Unknown ids and traps that were never registered are ignored; a list that becomes
            // empty stays in the dictionary.
            list.Remove(_trap);
        }
    }

    /// <summary>
    /// 按id找机关群，没有时为空表
    /// </summary>
    public static List<HKTrapBase> GetTrap(int _id)
    {
        List<HKTrapBase> list;
        if (trapDic.TryGetValue(_id, out list))
        {
            // Returns a copy, so callers can change it, or call RemoveTrap while looping over it,
            // without affecting the registry.
            return new List<HKTrapBase>(list);
        }
        return new List<HKTrapBase>();
    }

    /// <summary>
    /// 加载（启用）id 的机关群
    /// </summary>
    public static void LordTrap(int _id)
    {
        Log("加载机关：" + _id);
        // The id is recorded only once even when loaded repeatedly, but activation runs every
        // time.
        if (!lordTrapIds.Contains(_id))
        {
            lordTrapIds.Add(_id);
        }
        // Only traps already registered under the id are enabled; traps registered later for that
        // id are left as they are.
        foreach (HKTrapBase trap in GetTrap(_id))
        {
            if (trap != null && trap.gameObject != null)
            {
                trap.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 以方向的序号作为机关id加载
    /// </summary>
    public static void LordTrap(GameCoreLib.UI.JoyPanel.JoyPanelLeft.JoyPadDirection _direction)
    {
        // The direction's enum value is used as a trap id, so it shares the id space with
        // configured traps; for example, a member with value 2 loads trap group 2.
        LordTrap((int)_direction);
    }

    /// <summary>
    /// 加载关卡
    /// </summary>
    public void LordGuanQia(int _guanQiaId)
    {
        Log("加载关卡：" + _guanQiaId);
        // Only the id is stored; data and state are left untouched.
        currentGuanQiaId = _guanQiaId;
    }

    /// <summary>
    /// 切换关卡状态；没有关卡时失败
    /// </summary>
    public bool ToState(GuanQiaState _state)
    {
        // Fails only when there is neither a stage id nor data; either one alone is enough to
        // allow the change.
        if (currentGuanQiaId == 0 && data == null)
        {
            return false;
        }
        state = _state;
        return true;
    }

    /// <summary>
    /// 登记机关回调：名字为 _name 的机关执行时以其序号调用
    /// </summary>
    public void RegistTrapCallback(string _name, Action<int> _callback)
    {
        // A second registration under the same name replaces the first.
        trapCallbackDic[_name] = _callback;
    }

    /// <summary>
    /// 执行机关：调用机关名下的回调；没有回调时返回false
    /// </summary>
    public bool ExcuteTrap(HKTrapBase _trap, GameObject _trigger)
    {
        if (_trap == null || _trap.config == null)
        {
            return false;
        }
        Action<int> callback;
        // The callback receives the trap's config ID. A null name, a name with no registration, or
        // a null callback all return false.
        if (_trap.config.Name != null && trapCallbackDic.TryGetValue(_trap.config.Name, out callback) && callback != null)
        {
            callback(_trap.config.ID);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 找关卡里名字为 _name 的机关点
    /// </summary>
    public List<HKTrapItem> GetTrap(string _name)
    {
        List<HKTrapItem> list = new List<HKTrapItem>();
        foreach (HKTrapItem item in GetComponentsInChildren<HKTrapItem>(true))
        {
            // Matches the GameObject name exactly, includes inactive children, and keeps the order
            // in which GetComponentsInChildren returns them.
            if (item.name == _name)
            {
                list.Add(item);
            }
        }
        return list;
    }

    /// <summary>
    /// 找名字为 _name 的第 _index 个机关点，没有时为空
    /// </summary>
    public HKTrapItem GetTrap(string _name, int _index)
    {
        // Searches the whole hierarchy again on every call; for example, with three matches,
        // _index 3 returns null.
        List<HKTrapItem> list = GetTrap(_name);
        if (_index < 0 || _index >= list.Count)
        {
            return null;
        }
        return list[_index];
    }

    /// <summary>
    /// 按配置id找剧情npc
    /// </summary>
    public HKSpriteL FindPlotNpcSpriteL(int _id)
    {
        HKSpriteL spriteL;
        if (plotSpriteLDictionary.TryGetValue(_id, out spriteL))
        {
            return spriteL;
        }
        return null;
    }

    /// <summary>
    /// 副本要预加载的精灵id（按种类），没有时为空
    /// </summary>
    public Dictionary<HKSpriteDefine.HKSpriteType, List<int>> GetMonsterList(int _instanceId)
    {
        // Returns null, not an empty dictionary, for an instance with no entry, so callers must
        // check for null.
        Dictionary<HKSpriteDefine.HKSpriteType, List<int>> dic;
        if (monsterListDic.TryGetValue(_instanceId, out dic))
        {
            return dic;
        }
        return null;
    }

    /// <summary>
    /// 离开当前关卡：暂停后清掉关卡
    /// </summary>
    public void ApplayLeaveGuanQia(bool _isPass)
    {
        Log("离开关卡：" + currentGuanQiaId + (_isPass ? " 通关" : ""));
        // Sets Paurse before the server request. The result of ToState is not checked, so leaving
        // goes ahead even when there is no stage.
        ToState(GuanQiaState.Paurse);
        // 申请离开: the run's result goes to the server before the stage is cleared.
        data.isPassCensorship = (byte)(_isPass ? 1 : 0);
        // data must not be null here, since it is dereferenced without a check; that is also why
        // this runs before ClearGuanQia sets data to null.
        HKRequestManager.getInstance().reqInsatanceLeave(data.dituId);
        // Clearing follows the request call directly, without waiting for any reply.
        ClearGuanQia();
    }

    /// <summary>
    /// 清掉当前关卡：机关、机关点、剧情npc、回调、数据
    /// </summary>
    public void ClearGuanQia()
    {
        // Destroys every registered trap under every id, not only the loaded ones, before the
        // static registry is emptied.
        foreach (List<HKTrapBase> list in trapDic.Values)
        {
            foreach (HKTrapBase trap in list)
            {
                if (trap != null && trap.gameObject != null)
                {
                    Destroy(trap.gameObject);
                }
            }
        }
        // The static registries are emptied here because they would otherwise carry over into the
        // next stage.
        trapDic.Clear();
        lordTrapIds.Clear();
        foreach (HKTrapItem item in GetComponentsInChildren<HKTrapItem>(true))
        {
            Destroy(item.gameObject);
        }
        // Plot npcs are only removed from the dictionary, not destroyed.
        plotSpriteLDictionary.Clear();
        trapCallbackDic.Clear();
        data = null;
        currentGuanQiaId = 0;
        state = GuanQiaState.None;
        // AtkInstanceType, DeadMercenId and monsterListDic are left unchanged.
        ShengWu = null;
    }
}
