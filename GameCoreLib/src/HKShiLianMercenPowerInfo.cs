/*
 * Holds id, attack, critical, hurt_add and attack_speed values as a plain data object with no
 * logic of its own.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class HKShiLianMercenPowerInfo
{
    public int id
    {
        get
        {
            return _id;
        }
        set
        {
            _id = value;
        }
    }

    public int attack
    {
        get
        {
            return _attack;
        }
        set
        {
            _attack = value;
        }
    }

    public int critical
    {
        get
        {
            return _critical;
        }
        set
        {
            _critical = value;
        }
    }

    public float hurt_add
    {
        get
        {
            return _hurt_add;
        }
        set
        {
            _hurt_add = value;
        }
    }
    public float attack_speed
    {
        get
        {
            return _attack_speed;
        }
        set
        {
            _attack_speed = value;
        }
    }


    /// <summary>
    /// The Anti-Cheat Toolkit's obscured types keep the value in an obscured form in memory. Their
    /// implicit conversions let the properties above hand callers plain int and float values on
    /// every get and set.
    /// </summary>
    private ObscuredInt _id;
    private ObscuredInt _attack;
    private ObscuredInt _critical;
    private ObscuredFloat _hurt_add;

    private ObscuredFloat _attack_speed;

}
