/*
 * Defines a ScriptableObject data asset whose public fields, including the int and Info lists, are
 * serialized by Unity. move_speed is private and not marked for serialization, so MoveSpeed's
 * value is not stored in the asset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class HKBaseSeriable : ScriptableObject
{
    public int age;
    public string name;
    public float test;
    public string local_Id;
    public string local_Name;

    private float move_speed;

    public float MoveSpeed
    {
        get
        {
            return move_speed;
        }
        set
        {
            move_speed = value;
        }
    }

    public List<int> lists = new List<int>();

    public List<Info> infoList = new List<Info>();


}

[Serializable]
public class Info
{
    public string str_Info = "InfoTest";
    public int int_info = 20;
}
