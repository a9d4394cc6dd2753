/*
 * Extension methods on Dictionary that add without overwriting, overwrite, read with a fallback
 * and merge; the writing ones return the same dictionary so calls chain.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

using XLua;

// 扩展方法只能用于一般类的静态方法, 不能应用于 MonoBehaviour 类中的静态方法
[Hotfix]
[LuaCallCSharp]
public static class DictionaryExpand
{
    /// <summary>
    /// Keeps the existing value when the key is present, where Add would throw.
    /// </summary>
    public static Dictionary<TKey, TValue> TryAdd<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, TValue value)
    {
        if (!dict.ContainsKey(key))
        {
            dict.Add(key, value);
        }
        return dict;
    }

    public static Dictionary<TKey, TValue> AddOrReplace<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, TValue value)
    {
        dict[key] = value;
        return dict;
    }

    /// <summary>
    /// Returns defaultValue for a missing key instead of throwing KeyNotFoundException.
    /// </summary>
    public static TValue GetValue<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, [Optional]TValue defaultValue)
    {
        return !(dict.ContainsKey(key)) ? defaultValue : dict[key];
    }

    /// <summary>
    /// With replaceExisted false, existing keys keep their value and the first occurrence of a
    /// repeated key in values wins; with true, the last one wins.
    /// </summary>
    public static Dictionary<TKey, TValue> AddRange<TKey, TValue>(this Dictionary<TKey, TValue> dict, IEnumerable<KeyValuePair<TKey, TValue>> values, bool replaceExisted)
    {
        foreach (var item in values)
        {
            if (!dict.ContainsKey(item.Key) || replaceExisted)
            {
                dict[item.Key] = item.Value;
            }
        }
        return dict;
    }
}
