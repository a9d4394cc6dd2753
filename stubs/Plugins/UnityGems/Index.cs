// Stand-in for the UnityGems state machine: a lookup that makes and keeps a new value for each key first read.
using System.Collections.Generic;

public partial class Index<TKey, TValue> : Dictionary<TKey, TValue> where TValue : new()
{
    public new TValue this[TKey key]
    {
        get
        {
            TValue value;
            if (!TryGetValue(key, out value))
            {
                value = new TValue();
                base[key] = value;
            }
            return value;
        }
        set { base[key] = value; }
    }
}
