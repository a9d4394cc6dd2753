/*
 * Serializable data for one trap group; both lists start empty, so a new config holds no null
 * lists.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 一组场景机关的配置：机关组的资源名（HKAsset/HKDynamicSceneTrap/下的HKGearConfig），组里机关的id，
/// 以及动态机关的参数（Trigger_E_PlaySceneItem.InitTrap读取）
/// </summary>
[Serializable]
public class HKSceneTrapConfig
{
    public string GroupName;
    public List<int> GroupGear = new List<int>();
    public List<string> DynamicParams = new List<string>();
}
