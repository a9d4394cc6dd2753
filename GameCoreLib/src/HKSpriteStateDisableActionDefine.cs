/*
 * Defines named sprite states as six static instances, each holding the HKDisableAction values
 * that the state forbids. The static constructor calls init, so the instances exist before any
 * code reads them. Calling init again builds six new objects. Code that kept a reference to an
 * older instance still sees the older list. IsDisable answers with a linear search of that list.
 */
using System.Collections.Generic;

/// <summary>
/// 精灵状态对应的禁止行为：一个状态禁止一组HKSpriteDefine.HKDisableAction。
/// 状态加到精灵上后（HKSpriteL.AddDisableAction），精灵在移除该状态前不能做这些行为。
/// </summary>
public class HKSpriteStateDisableActionDefine
{
    /// <summary>
    /// 封禁：不能移动、施法、转向、吃药
    /// </summary>
    public static HKSpriteStateDisableActionDefine Banlock;
    /// <summary>
    /// 死亡：什么都不能做
    /// </summary>
    public static HKSpriteStateDisableActionDefine Dead;
    /// <summary>
    /// 摇杆不可用：不能移动、转向
    /// </summary>
    public static HKSpriteStateDisableActionDefine joy;
    /// <summary>
    /// 不能转向
    /// </summary>
    public static HKSpriteStateDisableActionDefine disableRotate;
    /// <summary>
    /// 施法中不被打断：不播放受击
    /// </summary>
    public static HKSpriteStateDisableActionDefine SpellStart_DisableHIT_ACTION;
    /// <summary>
    /// 施法中无敌：不受伤、不掉血、不加buff
    /// </summary>
    public static HKSpriteStateDisableActionDefine SpellStart_WuDi;

    public string name;
    /// <summary>
    /// The list is readonly only as a reference, so code outside this class can still add or remove
    /// actions on a shared static state.
    /// </summary>
    public readonly List<HKSpriteDefine.HKDisableAction> actions = new List<HKSpriteDefine.HKDisableAction>();

    public HKSpriteStateDisableActionDefine(string _name, params HKSpriteDefine.HKDisableAction[] _actions)
    {
        name = _name;
        actions.AddRange(_actions);
    }

    static HKSpriteStateDisableActionDefine()
    {
        // Passing null builds the default table at type initialization.
        init(null);
    }

    /// <summary>
    /// 建立各状态的禁止行为表。_config为空时使用默认表
    /// </summary>
    public static void init(string _config)
    {
        Banlock = new HKSpriteStateDisableActionDefine("Banlock", HKSpriteDefine.HKDisableAction.Run, HKSpriteDefine.HKDisableAction.SPELL, HKSpriteDefine.HKDisableAction.ROTATE, HKSpriteDefine.HKDisableAction.MEDICINE);
        // Dead is built from Enum.GetValues, so it forbids every member the HKDisableAction enum
        // declares, without listing them one by one.
        Dead = new HKSpriteStateDisableActionDefine("Dead", (HKSpriteDefine.HKDisableAction[])System.Enum.GetValues(typeof(HKSpriteDefine.HKDisableAction)));
        joy = new HKSpriteStateDisableActionDefine("joy", HKSpriteDefine.HKDisableAction.Run, HKSpriteDefine.HKDisableAction.ROTATE);
        disableRotate = new HKSpriteStateDisableActionDefine("disableRotate", HKSpriteDefine.HKDisableAction.ROTATE);
        SpellStart_DisableHIT_ACTION = new HKSpriteStateDisableActionDefine("SpellStart_DisableHIT_ACTION", HKSpriteDefine.HKDisableAction.ANIMATOR);
        SpellStart_WuDi = new HKSpriteStateDisableActionDefine("SpellStart_WuDi", HKSpriteDefine.HKDisableAction.INJURED, HKSpriteDefine.HKDisableAction.NOT_CUT_BLOOD, HKSpriteDefine.HKDisableAction.BUFF);
    }

    public bool IsDisable(HKSpriteDefine.HKDisableAction _action)
    {
        // A plain membership test: an action listed twice changes nothing, and an empty list
        // forbids nothing.
        return actions.Contains(_action);
    }
}
