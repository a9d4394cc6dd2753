// Stand-in for the UnityGems/Radical library: a dictionary whose indexer gives a new value for a missing key.
using System;
using System.Collections.Generic;

namespace RadicalFramework
{
    /// <summary>
    /// Read through this type, a missing key gets a new TValue (stored) when TValue has a
    /// parameterless constructor, else TValue's default (not stored). Read as a plain Dictionary,
    /// it behaves as one.
    /// </summary>
    public partial class DefaultDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        private static readonly bool creatable = !typeof(TValue).IsValueType && typeof(TValue) != typeof(string)
            && !typeof(TValue).IsAbstract && typeof(TValue).GetConstructor(Type.EmptyTypes) != null;

        public new TValue this[TKey key]
        {
            get
            {
                TValue value;
                if (TryGetValue(key, out value))
                {
                    return value;
                }
                if (!creatable)
                {
                    return default(TValue);
                }
                value = Activator.CreateInstance<TValue>();
                base[key] = value;
                return value;
            }
            set { base[key] = value; }
        }
    }
}
