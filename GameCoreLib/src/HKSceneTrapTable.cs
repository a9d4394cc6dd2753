/*
 * A ScriptableObject asset holding one trap list per scene; TapLists is its only data.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 场景机关表（资源HKAsset/SceneTrap/HKSceneTrapTable）：每个场景一份机关配置
/// </summary>
public class HKSceneTrapTable : ScriptableObject
{
    public List<HKSceneTrapList> TapLists = new List<HKSceneTrapList>();
}
