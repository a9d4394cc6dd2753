/*
 * Serializable grid node holding cell coordinates, a world position, walkability and an area
 * number.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
[Hotfix]
[LuaCallCSharp]
public class HKAStartNodeInfo
{
    public bool walkable = true;
    public int x;
    public int y;
    public float pos_x;
    public float pos_y;
    public float pos_z;
    public uint area;

}
