/*
 * Holds the hero's TurnedData, MountModule and FashionWing, and manages combat buffers that belong
 * to one instance: attacks waiting to be sent to the server, and the mercenaries in mercenLs. The
 * send methods hand a queue to reqAttackHurtDelaySend and only then empty it; ClearInstancePlayer
 * drops both queues unsent and destroys the mercenaries.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主角：变身数据、坐骑、时装翅膀、把攻击包定时发给服务器、跟随的佣兵
/// </summary>
public partial class HKHeroL
{
    /// <summary>
    /// 主角的变身（灵魂形态）数据
    /// </summary>
    public HKTurnedData TurnedData = new HKTurnedData();

    /// <summary>
    /// 坐骑（上下坐骑的状态）
    /// </summary>
    public HKMountModule MountModule = new HKMountModule();

    /// <summary>
    /// 穿着的时装翅膀，没有时为null
    /// </summary>
    public HKItemDataL FashionWing;

    /// <summary>
    /// 佣兵的攻击，等待发给服务器：技能id -> 目标id -> 攻击
    /// </summary>
    public Dictionary<int, Dictionary<int, List<HKAttackParams>>> mercenAttackPackageList = new Dictionary<int, Dictionary<int, List<HKAttackParams>>>();

    /// <summary>
    /// 把积攒的主角攻击发给服务器并清空（没有时不发）
    /// </summary>
    public void SendAttackPackagesToServer()
    {
        var packages = GetParseAttackPackage();
        // Nothing is sent for an empty queue, and the queue is cleared only after a send has been
        // made.
        if (null == packages || packages.Count == 0)
        {
            return;
        }
        HKRequestManager.getInstance().reqAttackHurtDelaySend(packages, true);
        ClearAttackSendPackage();
    }

    /// <summary>
    /// 把积攒的佣兵攻击发给服务器并清空（没有时不发）
    /// </summary>
    public void SendMercenAttackPackageToServer()
    {
        if (mercenAttackPackageList.Count == 0)
        {
            return;
        }
        HKRequestManager.getInstance().reqAttackHurtDelaySend(mercenAttackPackageList, false);
        // A new dictionary is assigned instead of clearing the old one, so the one just passed to
        // reqAttackHurtDelaySend is left as it was.
        mercenAttackPackageList = new Dictionary<int, Dictionary<int, List<HKAttackParams>>>();
    }

    /// <summary>
    /// 刷新跟随的佣兵：去掉已被销毁的，活着的佣兵重新跟随主角
    /// </summary>
    public void RefreshFollowMercen()
    {
        // Keys are collected here and removed after the loop, because a Dictionary can't be
        // changed while it is being enumerated.
        var removed = new List<string>();
        foreach (var kv in mercenLs)
        {
            if (null == kv.Value)
            {
                removed.Add(kv.Key);
                continue;
            }
            // Dead mercenaries stay in the map, but their behavior is not enabled again.
            if (null != kv.Value.Behavior && !kv.Value.IsDead())
            {
                kv.Value.Behavior.Enable = true;
            }
        }
        for (int i = 0; i < removed.Count; i++)
        {
            mercenLs.Remove(removed[i]);
        }
    }

    /// <summary>
    /// 离开副本时清理主角带进副本的东西：佣兵物体、未发送的攻击包
    /// </summary>
    public void ClearInstancePlayer()
    {
        foreach (var kv in mercenLs)
        {
            if (null != kv.Value)
            {
                Destroy(kv.Value.gameObject);
            }
        }
        // Unity's Destroy takes effect at the end of the frame; clearing the map here only drops
        // the references.
        mercenLs.Clear();
        ClearAttackSendPackage();
        mercenAttackPackageList.Clear();
    }

    /// <summary>
    /// 技能的快捷键按HKSpellNetData重新装载（快捷键设置返回100308后），每个已学技能装到它现在的键上
    /// </summary>
    public void ReinstallSpellKeys()
    {
        // Emptied first so that no key keeps a skill that is no longer learned; every learned
        // skill is then installed again at its current level.
        spellShortKeys.Clear();
        foreach (KeyValuePair<int, HKSpellItemData> learned in HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellItemList)
        {
            LearnAndInstallByid(learned.Key, learned.Value.level);
        }
    }
}
