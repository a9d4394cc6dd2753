/*
 * Caches UI atlases loaded from Resources in one static dictionary shared by every caller; an
 * empty or null name gives null.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads UI atlases by name once and keeps them.
/// </summary>
public class HKAtlasManager
{
    private static Dictionary<string, UIAtlas> atlases = new Dictionary<string, UIAtlas>();

    public static UIAtlas GetAtlas(string _atlasName)
    {
        if (string.IsNullOrEmpty(_atlasName))
        {
            return null;
        }
        UIAtlas atlas;
        // A stored null counts as missing, so a name whose load failed is loaded again on every
        // call.
        if (!atlases.TryGetValue(_atlasName, out atlas) || null == atlas)
        {
            atlas = Resources.Load<UIAtlas>(_atlasName);
            atlases[_atlasName] = atlas;
        }
        return atlas;
    }
}
