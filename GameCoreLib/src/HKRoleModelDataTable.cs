/*
 * A ScriptableObject asset holding a list of role model entries, each pairing a PreName string
 * with three HKDalroDexTransform values: left, right and DiLaoMercen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;



public class HKRoleModelDataTable : ScriptableObject
{
    public List<HKRoleModelItem> Data = new List<HKRoleModelItem>();
}

[Serializable]
public class HKRoleModelItem
{
    public string PreName;

    /// <summary>
    /// Each transform starts as a new instance, so a new entry never holds null here.
    /// </summary>
    public HKDalroDexTransform LeftTransform = new HKDalroDexTransform();
    public HKDalroDexTransform RightTransform = new HKDalroDexTransform(); 
    public HKDalroDexTransform DiLaoMercenTransform = new HKDalroDexTransform(); 
}
