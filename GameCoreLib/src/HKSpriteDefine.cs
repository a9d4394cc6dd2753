using System.Collections.Generic;

/// <summary>
/// 精灵相关的定义：职业/变身状态、阵营、元素、禁止行为
/// </summary>
public class HKSpriteDefine
{
    /// <summary>
    /// 职业与变身状态。The occupation byte read from the server is cast to this type: the
    /// create-role window maps its three models to 0, 100 and 101 (Human, Assassin, MoWu). The
    /// element forms and the two resurrection states are guesses; BestResurrection..PoisonResurrection
    /// must stay a range, as HKBuffServerDataManager tests it with >= and <=.
    /// </summary>
    public enum HKPlayerState
    {
        None = -1,
        Human = 0,
        // Other names the code uses for the first (soul) class.
        Warrior = Human,
        Enchanter = Human,
        Magician = Human,
        Fire = 1,
        Thunder = 2,
        Poison = 3,
        Light = 4,
        Ice = 5,
        Wind = 6,
        BestResurrection = 7,
        PoisonResurrection = 8,
        Assassin = 100,
        MoWu = 101,
        RanQi = 102,
    }

    /// <summary>
    /// 阵营
    /// </summary>
    public enum HKSpritePower
    {
        Self,
        Friendly,
        Enemy,
        Neutrality,
        Scuffle,
    }

    /// <summary>
    /// Compared as a number with HKSpritePower (HKMercenL casts both to int); Boss follows the
    /// HKSpritePower members.
    /// </summary>
    public enum SpritePower
    {
        Boss = 5,
    }

    /// <summary>
    /// 元素，按元素窗口列出的顺序
    /// </summary>
    public enum HKElementDefine
    {
        NONE = 0,
        None = NONE,
        FIRE = 1,
        THUNDER = 2,
        POISON = 3,
        LIGHT = 4,
        ICE = 5,
        WIND = 6,
    }

    /// <summary>
    /// 被禁止的行为（由buff或状态给出）
    /// </summary>
    public enum HKDisableAction
    {
        Run,
        SPELL,
        ROTATE,
        MEDICINE,
        ANIMATOR,
        BUFF,
        INJURED,
        NOT_CUT_BLOOD,
        LOCK,
    }

    /// <summary>
    /// Read as a byte from the collection messages; order guessed.
    /// </summary>
    public enum HKSpriteType
    {
        Monster,
        Npc,
        // Guessed: the type bytes the 106401 requests send (5 for a good, 9 for a flag), which the replies read back.
        CollectionGood = 5,
        TakeFlag = 9,
    }

    /// <summary>
    /// Read as a byte from the buff messages; order guessed.
    /// </summary>
    public enum ServerSpriteType
    {
        role = 1,
        monster = 2,
    }

    private static readonly Dictionary<HKPlayerState, HKElementDefine> stateElements = new Dictionary<HKPlayerState, HKElementDefine>
    {
        { HKPlayerState.Fire, HKElementDefine.FIRE },
        { HKPlayerState.Thunder, HKElementDefine.THUNDER },
        { HKPlayerState.Poison, HKElementDefine.POISON },
        { HKPlayerState.Light, HKElementDefine.LIGHT },
        { HKPlayerState.Ice, HKElementDefine.ICE },
        { HKPlayerState.Wind, HKElementDefine.WIND },
    };

    /// <summary>
    /// 变身状态对应的元素；没有元素的状态返回NONE
    /// </summary>
    public static HKElementDefine GetElmentByPlayerState(HKPlayerState _state)
    {
        HKElementDefine element;
        return stateElements.TryGetValue(_state, out element) ? element : HKElementDefine.NONE;
    }

    /// <summary>
    /// 元素对应的变身状态；NONE返回Human
    /// </summary>
    public static HKPlayerState GetPlayerStatebyElment(HKElementDefine _element)
    {
        foreach (var kv in stateElements)
        {
            if (kv.Value == _element)
            {
                return kv.Key;
            }
        }
        return HKPlayerState.Human;
    }

    /// <summary>
    /// 职业名
    /// </summary>
    /// <summary>
    /// 属性的描述文字（属性名），未知属性为空串
    /// </summary>
    public static string GetDesByPropertyType(int _propertyKey)
    {
        HKPropertyType type = HKSpritePropertyDefine.GetPropertyType(_propertyKey);
        return null != type && null != type.keyname ? type.keyname : string.Empty;
    }

    public static string GetOccName(HKPlayerState _occ)
    {
        switch (_occ)
        {
            case HKPlayerState.Human:
                return "Soul";
            case HKPlayerState.Assassin:
                return "Shadow";
            case HKPlayerState.MoWu:
                return "Wizard";
        }
        return string.Empty;
    }

    /// <summary>
    /// 创建角色界面的职业图标名
    /// </summary>
    public static string GetCreateWinJobIconName(HKPlayerState _occ)
    {
        switch (_occ)
        {
            case HKPlayerState.Assassin:
                return "Icon_CH_H002";
            case HKPlayerState.MoWu:
                return "Icon_CH_H003";
        }
        return "Icon_CH_H001";
    }
}
