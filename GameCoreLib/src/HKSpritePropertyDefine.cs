/*
 * Maps integer property keys to a HKPropertyType and to the name of the public HKSpriteData field
 * that stores the value, so callers can read and write sprite data by key through reflection. The
 * static constructor registers the combat stats and the hero's own values, currencies among them,
 * once before first use. SetPropertyByKey converts the incoming value to the field's type before
 * storing it. GetPropertyByKey reads the field back and boxes it as the property's declared value
 * type, falling back to a zero of that type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// 精灵属性的定义：属性key -> 属性类型（名字、值类型）、属性key对应精灵数据上的哪个字段、
/// 百分比属性key对应的基础属性key、宝物属性的宝物类型
/// </summary>
public static class HKSpritePropertyDefine
{
    /// <summary>
    /// 带宝物类型的属性key -> 宝物类型（HKPropertyType 构造时登记）。
    /// Declared first so it exists before the static constructor builds the property types.
    /// </summary>
    public static Dictionary<int, HKTreaSureDefine.TreaSureType> TreasureMappingDict = new Dictionary<int, HKTreaSureDefine.TreaSureType>();

    /// <summary>
    /// 属性key -> 属性类型
    /// </summary>
    private static readonly Dictionary<int, HKPropertyType> propertyTypes = new Dictionary<int, HKPropertyType>();

    /// <summary>
    /// 属性key -> HKSpriteData 上存它的字段名
    /// </summary>
    private static readonly Dictionary<int, string> propertyFields = new Dictionary<int, string>();

    /// <summary>
    /// 百分比属性key -> 它加成的基础属性key
    /// </summary>
    private static readonly Dictionary<int, int> percentKeyMapping = new Dictionary<int, int>();

    /// <summary>
    /// Static field initializers run before this body, so the three dictionaries already exist when
    /// RegisterProperty adds to them.
    /// </summary>
    static HKSpritePropertyDefine()
    {
        // Only the properties the callers name are registered here (keys guessed, see HKPropertyType.Keys.cs).
        RegisterProperty(new HKPropertyType(HKPropertyType.血量, "血量", HKPropertyType.ValueType.Long_Type), "hp_max");
        // Entries without a ValueType argument take whatever value type that constructor overload
        // sets. GetPropertyByKey boxes by that type.
        RegisterProperty(new HKPropertyType(HKPropertyType.攻击力, "攻击力"), "attack");
        RegisterProperty(new HKPropertyType(HKPropertyType.防御力, "防御力"), "defence");
        RegisterProperty(new HKPropertyType(HKPropertyType.暴击, "暴击"), "critical");
        RegisterProperty(new HKPropertyType(HKPropertyType.暴击抗性, "暴击抗性"), "critical_break");
        RegisterProperty(new HKPropertyType(HKPropertyType.增伤百分比, "增伤百分比"), "hurt_add");
        RegisterProperty(new HKPropertyType(HKPropertyType.减伤百分比, "减伤百分比"), "hurt_red");
        // The hero's own values (currencies with their resource-bar type); keys guessed, see HKPropertyType.Keys.cs.
        RegisterProperty(new HKPropertyType(HKPropertyType.当前血量, "当前血量", HKPropertyType.ValueType.Long_Type), "HP");
        RegisterProperty(new HKPropertyType(HKPropertyType.VIP等级, "VIP等级"), "VipLevel");
        RegisterProperty(new HKPropertyType(HKPropertyType.军衔等级, "军衔等级"), "PeeragLevel");
        RegisterProperty(new HKPropertyType(HKPropertyType.粉钻, "粉钻", false, HKTreaSureDefine.TreaSureType.fenzuan), "BindDiamond");
        RegisterProperty(new HKPropertyType(HKPropertyType.钻石, "钻石", false, HKTreaSureDefine.TreaSureType.Diamond), "Diamond");
        RegisterProperty(new HKPropertyType(HKPropertyType.军衔积分, "军衔积分", false, HKTreaSureDefine.TreaSureType.Integral), "currTitleIntegral");
        // Current and maximum PVP vigor share one treasure type. They stay separate properties
        // because every map here is keyed by property key, not by treasure type.
        RegisterProperty(new HKPropertyType(HKPropertyType.当前PVP体力, "当前PVP体力", false, HKTreaSureDefine.TreaSureType.PVPVigor), "currPVPVigor");
        RegisterProperty(new HKPropertyType(HKPropertyType.金币, "金币", false, HKTreaSureDefine.TreaSureType.Gold), "gold");
        RegisterProperty(new HKPropertyType(HKPropertyType.最大PVP体力, "最大PVP体力", false, HKTreaSureDefine.TreaSureType.PVPVigor), "maxPVPVigor");
        // Skill points and their cap both use Skill_Point, while energy and its cap use different
        // treasure types (SP and spMax).
        RegisterProperty(new HKPropertyType(HKPropertyType.技能点, "技能点", false, HKTreaSureDefine.TreaSureType.Skill_Point), "skillPoint");
        RegisterProperty(new HKPropertyType(HKPropertyType.技能点上限, "技能点上限", false, HKTreaSureDefine.TreaSureType.Skill_Point), "skillPoint_Max");
        RegisterProperty(new HKPropertyType(HKPropertyType.巅峰币, "巅峰币", false, HKTreaSureDefine.TreaSureType.dianfengbi), "coin_dianfeng");
        RegisterProperty(new HKPropertyType(HKPropertyType.炼狱币, "炼狱币", false, HKTreaSureDefine.TreaSureType.lianyubi), "coin_lianyu");
        RegisterProperty(new HKPropertyType(HKPropertyType.佣兵币, "佣兵币", false, HKTreaSureDefine.TreaSureType.Mercen), "coin_mercen");
        RegisterProperty(new HKPropertyType(HKPropertyType.密室币, "密室币", false, HKTreaSureDefine.TreaSureType.MiShiBi), "coin_mishi");
        RegisterProperty(new HKPropertyType(HKPropertyType.魔晶, "魔晶", false, HKTreaSureDefine.TreaSureType.MoJing), "coin_mojing");
        RegisterProperty(new HKPropertyType(HKPropertyType.爵位币, "爵位币", false, HKTreaSureDefine.TreaSureType.PeeragMoney), "coin_peerag");
        RegisterProperty(new HKPropertyType(HKPropertyType.远征币, "远征币", false, HKTreaSureDefine.TreaSureType.yuanzhengbi), "coin_taitanyuanzheng");
        RegisterProperty(new HKPropertyType(HKPropertyType.天梯币, "天梯币", false, HKTreaSureDefine.TreaSureType.TianTiBi), "coin_tianti");
        RegisterProperty(new HKPropertyType(HKPropertyType.星光石, "星光石", false, HKTreaSureDefine.TreaSureType.Xingguang), "coin_xingguangshi");
        RegisterProperty(new HKPropertyType(HKPropertyType.勇者币, "勇者币", false, HKTreaSureDefine.TreaSureType.YongYuBi), "coin_yongzhe");
        RegisterProperty(new HKPropertyType(HKPropertyType.荣誉, "荣誉", false, HKTreaSureDefine.TreaSureType.Honor), "currHonor");
        RegisterProperty(new HKPropertyType(HKPropertyType.体力, "体力", false, HKTreaSureDefine.TreaSureType.SP), "energy");
        RegisterProperty(new HKPropertyType(HKPropertyType.公会贡献, "公会贡献", false, HKTreaSureDefine.TreaSureType.GuildMoney), "guildDonation");
        RegisterProperty(new HKPropertyType(HKPropertyType.体力上限, "体力上限", false, HKTreaSureDefine.TreaSureType.spMax), "max_energy");
        RegisterProperty(new HKPropertyType(HKPropertyType.骰子次数, "骰子次数", false, HKTreaSureDefine.TreaSureType.DiceNum), "queromitDiceTimes");
        RegisterProperty(new HKPropertyType(HKPropertyType.赛季积分, "赛季积分", false, HKTreaSureDefine.TreaSureType.SaijiScore), "score_season");
        RegisterProperty(new HKPropertyType(HKPropertyType.单挑积分, "单挑积分", false, HKTreaSureDefine.TreaSureType.ValiantIntegral), "socre_1v1");
        RegisterProperty(new HKPropertyType(HKPropertyType.巅峰点数, "巅峰点数", false, HKTreaSureDefine.TreaSureType.dianfengdianshu), "socre_dianfeng");
        RegisterProperty(new HKPropertyType(HKPropertyType.远征积分, "远征积分", false, HKTreaSureDefine.TreaSureType.yuanzhengjifen), "socre_taitanyuanzheng");
        RegisterProperty(new HKPropertyType(HKPropertyType.时空点数, "时空点数", false, HKTreaSureDefine.TreaSureType.shikongdianshu), "socre_timefarm");
    }

    /// <summary>
    /// 登记一个属性类型；_fieldName 是 HKSpriteData 上存它的字段（可为空）
    /// </summary>
    public static void RegisterProperty(HKPropertyType _type, string _fieldName = null)
    {
        if (_type == null)
        {
            return;
        }
        // The indexer is used instead of Add, so registering the same key again replaces the
        // earlier type rather than throwing.
        propertyTypes[_type.key] = _type;
        // A null or empty field name leaves any earlier field mapping for this key untouched. A
        // key first registered without a field cannot be read or written by reflection.
        if (!string.IsNullOrEmpty(_fieldName))
        {
            propertyFields[_type.key] = _fieldName;
        }
    }

    /// <summary>
    /// 属性key对应的属性类型，未知key返回null
    /// </summary>
    public static HKPropertyType GetPropertyType(int _key)
    {
        HKPropertyType type;
        // On a miss TryGetValue sets type to null, and that null is what the caller gets back.
        propertyTypes.TryGetValue(_key, out type);
        return type;
    }

    /// <summary>
    /// 百分比属性key加成的基础属性key；不是百分比属性时返回0
    /// </summary>
    public static int GetKeyByPercentKey(int _key)
    {
        int baseKey;
        // Only keys present in percentKeyMapping map to a base key; every other key, including
        // unregistered ones, gives 0.
        if (percentKeyMapping.TryGetValue(_key, out baseKey))
        {
            return baseKey;
        }
        return 0;
    }

    /// <summary>
    /// 把属性值（按属性的值类型读出）写到精灵数据上它的字段；key没有字段时返回false
    /// </summary>
    public static bool SetPropertyByKey(int _key, object _value, HKSpriteData _data)
    {
        string fieldName;
        // Three cases return false before any reflection: null data, null value, or a key with no
        // field name.
        if (_data == null || _value == null || !propertyFields.TryGetValue(_key, out fieldName))
        {
            return false;
        }
        // Only public instance fields are searched. A property, or a non-public field, with that
        // name is not found and gives false.
        FieldInfo field = typeof(HKSpriteData).GetField(fieldName, BindingFlags.Public | BindingFlags.Instance);
        if (field == null)
        {
            return false;
        }
        // Convert.ChangeType turns, for example, a boxed int 1200 into a long for the long field
        // hp_max. A value that cannot be converted throws, for example InvalidCastException,
        // FormatException or OverflowException, and the exception reaches the caller.
        field.SetValue(_data, Convert.ChangeType(_value, field.FieldType));
        return true;
    }

    /// <summary>
    /// 精灵数据上某属性（如某种货币）的值，按属性的值类型装箱（int/float/long）；
    /// 未知key或数据为空时按属性类型返回0
    /// </summary>
    public static object GetPropertyByKey(int _key, HKSpriteData _data)
    {
        // Unknown keys give a null type here. The switch below then treats them as ints.
        HKPropertyType type = GetPropertyType(_key);
        object value = null;
        string fieldName;
        if (_data != null && propertyFields.TryGetValue(_key, out fieldName))
        {
            FieldInfo field = typeof(HKSpriteData).GetField(fieldName, BindingFlags.Public | BindingFlags.Instance);
            if (field != null)
            {
                // value stays null when the data is null, the key has no field, or the field is
                // missing; each case ends as a typed zero.
                value = field.GetValue(_data);
            }
        }
        // A key without a registered type falls back to int.
        HKPropertyType.ValueType valueType = type != null ? type.valueType : HKPropertyType.ValueType.Int_Type;
        switch (valueType)
        {
            case HKPropertyType.ValueType.Float_Type:
                return value == null ? 0f : Convert.ToSingle(value);
            case HKPropertyType.ValueType.Long_Type:
                // For example hp_max is Long_Type, so a stored 1200 comes back as a boxed long
                // 1200L. Unboxing it straight to int would throw, so callers must unbox to the
                // matching type.
                return value == null ? 0L : Convert.ToInt64(value);
            default:
                return value == null ? 0 : Convert.ToInt32(value);
        }
    }
}
