/*
 * Serializable trap settings: an id, a name and the targeted sprite type.
 */
using System;

/// <summary>
/// 一个机关（HKTrapBase）的配置：id、名字、作用的精灵种类
/// </summary>
[Serializable]
public class TrapConfig
{
    public int ID;
    public string Name;
    public SpriteType TargetType;
}
