/*
 * Declares the ruins fight modes and maps a task condition type to its localized label.
 */
#region Using Declarations

using UnityEngine;
using XLua;

#endregion Using Declarations

[Hotfix]
public class HKRuinsDefine
{
    public enum RuinsFightMode
    {
        Peace,
        PK,
        Camp, // guess: added last (2 on the wire); the ruins tip shows it like peace mode
    }

    public static string GetRuinsTaskType(int _condition_type)
    {
        // Condition types 1 to 6 map to their labels. Any other value, 0 included, gives an empty
        // string.
        switch (_condition_type)
        {
            case 1: return HKI18NDefine.RuinsTaskType1;
            case 2: return HKI18NDefine.RuinsTaskType2;
            case 3: return HKI18NDefine.RuinsTaskType3;
            case 4: return HKI18NDefine.RuinsTaskType4;
            case 5: return HKI18NDefine.RuinsTaskType5;
            case 6: return HKI18NDefine.RuinsTaskType6;
            default: return string.Empty;
        }
    }
}
