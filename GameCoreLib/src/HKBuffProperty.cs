/*
 * Changes one of the owner's stats by a configured amount. The constructor parses a '|'-separated
 * string of property id, value-or-percent mode, add-or-reduce mode and raw amount. Execute turns
 * the raw amount into a signed integer and applies it through doProperty, which maps the id to a
 * stat field. HP is applied again on each update, and every other stat is undone in Delete by
 * negating the amount.
 */
using System;
using UnityEngine;

public class HKBuffProperty : HKBuffL
{
    public int propertyId;//属性id
    public int valueOrPercent;//1值，2百分比
    public int addOrReduction;//1增加，2减少
    public int value;//属性值
    private float rawValue;

    public HKBuffProperty(table_buff _buffData)
        : base(_buffData)
    {
        string[] pars = _buffData.parmams.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        // A string without exactly four non-empty parts leaves every field at its default, so
        // propertyId 0 matches no case in doProperty and the buff changes nothing.
        if (pars.Length != 4)
        {
            HKDebug.Log(_buffData.name_i18n + "参数配置错误");
            return;
        }
        propertyId = Convert.ToInt32(pars[0]);
        if (HKSpritePropertyDefine.GetPropertyType(propertyId) == null)
        {
            HKDebug.Log(_buffData.name_i18n + "属性id配置错误");
            return;
        }
        valueOrPercent = Convert.ToInt32(pars[1]);
        addOrReduction = Convert.ToInt32(pars[2]);
        // Computed when the buff is executed, so a percentage uses the owner's attack at that moment.
        // For example, "7|2|1|0.1" with attack 200 gives +20 attack.
        rawValue = float.Parse(pars[3]);
    }

    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);
        value = changeValue(rawValue);
        doProperty();
    }

    private void doProperty()
    {
        // Ids 3 to 6, 0, negative ids and any id above 12 fall to the default case and have no
        // effect.
        switch (propertyId)
        {
            case 1:
                {
                    owner.Data.hp_max += value;
                }
                break;
            case 2:
                {
                    owner.Data.HP += value;
                }
                break;
            case 7:
                {
                    owner.Data.attack += value;
                }
                break;
            case 8:
                {
                    owner.Data.defence += value;
                }
                break;
            case 9:
                {
                    owner.Data.critical += value;
                }
                break;
            case 10:
                {
                    owner.Data.critical_break += value;
                }
                break;
            case 12:
                {
                    owner.Data.hurt_add += value;
                }
                break;
            case 11:
                {
                    owner.Data.hurt_red += value;
                }
                break;
            default:
                break;
        }
    }

    private int changeValue(float _value)
    {
        if (valueOrPercent == 2)
        {
            if (owner.Data == null)
            {
                HKDebug.Error("为什么ower为null");
            }
            _value = owner.Data.attack * _value;
        }

        if (addOrReduction == 2)
        {
            _value = -_value;
        }
        // The cast truncates toward zero, so with attack 15 and a raw value of 0.1 the result 1.5
        // becomes 1, and a reduction of 1.5 becomes -1.
        return (int)_value;
    }

    public override void BuffUpdate(float updateTime)
    {
        base.BuffUpdate(updateTime);
        // Only HP (id 2) changes again on each tick; the other stats keep the amount set in Execute.
        if (propertyId == 2)
        {
            doProperty();
        }
    }

    public override void Delete(HKSpriteL _spriteL)
    {
        // Takes back the stat change made in Execute; HP already gained or lost stays.
        if (propertyId != 2)
        {
            // Negating value lets doProperty do the undo; because value was fixed in Execute, a
            // later change in attack does not alter what is taken back.
            value = -value;
            doProperty();
        }
        base.Delete(_spriteL);
    }
}
