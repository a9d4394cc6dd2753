/*
 * Serializable trap configs for one scene, named by SceneName, with an empty list by default.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 一个场景的机关配置（场景名为"动态机关"的是动态机关）
/// </summary>
[Serializable]
public class HKSceneTrapList
{
    public string SceneName;
    public List<HKSceneTrapConfig> TrapConfigs = new List<HKSceneTrapConfig>();
}
