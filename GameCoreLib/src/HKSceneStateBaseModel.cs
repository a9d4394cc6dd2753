using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A scene's state: HKLoadSceneManager enters it (EnterScene) once the scene has loaded and exits
/// it before the next load. A scene calls the load-end callback itself when its setup is done.
/// </summary>
public class HKSceneStateBaseModel
{
    /// <summary>
    /// The scene running this state (several scenes can share one state).
    /// </summary>
    public string sceneName;

    /// <summary>
    /// The scene's walk grid, read by LoadCurrentSceneAStarInfo; empty until then.
    /// </summary>
    public List<HKAStartNodeInfo> AStarNodes { get; private set; }

    public HKSceneStateBaseModel()
    {
        AStarNodes = new List<HKAStartNodeInfo>();
    }

    public virtual void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        HKDebug.Log("enter scene state " + GetType().Name + " for " + sceneName, "g", GameConst.LOG_TAG_HKDEBUG);
    }

    /// <summary>
    /// The scene's objects go with it: its buffs, skills, drops, dynamic traps and flags are cleared,
    /// so their ids are free for the next scene.
    /// </summary>
    public virtual void ExitScene()
    {
        AStarNodes.Clear();
        HKSingletonMonoBehaviour<HKSceneBuffDataManager>.GetInstance().ClearSceneBuffsAll();
        HKSingletonMonoBehaviour<HKSceneSkillDataManager>.GetInstance().ClearSceneSkillsAll();
        HKSingletonMonoBehaviour<HKSceneDropItemDataManager>.GetInstance().ClearSceneDropItemsAll();
        HKSingletonMonoBehaviour<HKDynamicTrapManager>.GetInstance().ClearAllTrap();
        HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance().ClearCollectionsAll();
    }

    /// <summary>
    /// Reads the scene's walk grid from the JSON text asset _mapName (a node list under "target").
    /// A map that is missing or empty leaves the grid empty.
    /// </summary>
    protected void LoadCurrentSceneAStarInfo(string _mapName)
    {
        AStarNodes.Clear();
        TextAsset map = HKResLoad.GetInstance().Load(_mapName, false, AssetBundleType.json) as TextAsset;
        if (null == map || string.IsNullOrEmpty(map.text))
        {
            return;
        }
        HKSerialization<HKAStartNodeInfo> nodes = JsonUtility.FromJson<HKSerialization<HKAStartNodeInfo>>(map.text);
        if (null != nodes && null != nodes.ToList())
        {
            AStarNodes.AddRange(nodes.ToList());
        }
    }
}
