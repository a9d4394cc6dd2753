/*
 * Holds one growth system's progress as sent by the server. Reads table_soul_weapon rows through
 * HKSoulWeaponManager to tell whether the system can advance and what its current step gives.
 */
using System.Collections.Generic;

/// <summary>
/// 数值成长系统（魂器等）一个系统的进度，由服务器下发：当前阶（step）、祝福值（luck_count）、
/// 注灵与注魂的经验，以及服务器算好的战力
/// </summary>
public class SZCZ_Vo
{
    /// <summary>
    /// 哪一个系统
    /// </summary>
    public HKCustomDefine.数值成长系统 type;
    /// <summary>
    /// 当前阶
    /// </summary>
    public int step;
    /// <summary>
    /// 进阶的祝福值
    /// </summary>
    public int luck_count;
    /// <summary>
    /// 注灵经验
    /// </summary>
    public int zhuling_count;
    /// <summary>
    /// 注魂经验
    /// </summary>
    public int zhuhun_count;
    /// <summary>
    /// 战力（服务器给出）
    /// </summary>
    public double power;

    /// <summary>
    /// 能否进阶：还没到最高阶，且祝福值已满（达到本阶的bless_value_max）
    /// </summary>
    public bool Check_Jie()
    {
        HKSoulWeaponManager manager = DataBaseManager<HKSoulWeaponManager, table_soul_weapon>.GetInstance();
        // At or above the top step nothing can advance, whatever the bless value.
        if (step >= manager.GetMaxStep(type))
        {
            return false;
        }
        table_soul_weapon model = manager.GetData(type, step);
        // Example: step 3 with luck_count 100 and bless_value_max 100 gives true, and luck_count
        // 99 gives false. A missing row gives false.
        return null != model && luck_count >= model.bless_value_max;
    }

    /// <summary>
    /// 当前阶的属性：属性key -> (属性值, 下一阶多出的值)；_powerlvl 为战力
    /// </summary>
    public Dictionary<int, KeyValuePair<double, double>> GetTrueStepPropertys(HKCustomDefine.数值成长系统 _type, out double _powerlvl)
    {
        Dictionary<int, KeyValuePair<double, double>> result = new Dictionary<int, KeyValuePair<double, double>>();
        // The server's power value is copied as it is; it is not worked out from the properties.
        _powerlvl = power;
        HKSoulWeaponManager manager = DataBaseManager<HKSoulWeaponManager, table_soul_weapon>.GetInstance();
        table_soul_weapon now = manager.GetData(_type, step);
        if (null == now || null == now.baseProperty)
        {
            return result;
        }
        // The next row can be missing at the top step, and then every add stays 0.
        table_soul_weapon next = manager.GetData(_type, step + 1);
        foreach (HKProperty property in now.baseProperty)
        {
            double value = property.GetPropertyValue();
            double add = 0;
            if (null != next && null != next.baseProperty)
            {
                foreach (HKProperty nextProperty in next.baseProperty)
                {
                    if (nextProperty.propertyKey == property.propertyKey)
                    {
                        // Example: attack 120 in this row and 150 in the next gives (120, 30). A
                        // key missing from the next row keeps add at 0.
                        add = nextProperty.GetPropertyValue() - value;
                        break;
                    }
                }
            }
            // The indexer overwrites, so a key listed twice in the current row keeps its last
            // entry.
            result[property.propertyKey] = new KeyValuePair<double, double>(value, add);
        }
        return result;
    }
}
