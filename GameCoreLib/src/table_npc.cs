using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// One serializable row of the NPC table; an NPC is a sprite, so the row is its sprite data.
/// </summary>
[Serializable]
public class table_npc : HKSpriteData, HKDataModelInterface
{
    /// <summary>
    /// 0: the NPC's sphere collider is removed (it can't be walked into)
    /// </summary>
    public int add_collider;

    /// <summary>
    /// Voices the NPC says when the hero comes near, from the column npc_voices
    /// </summary>
    [NonSerialized]
    public string[] local_npc_voices;

    /// <summary>
    /// The NPC's place in the main city, from the column postion ("x,y,z")
    /// </summary>
    [NonSerialized]
    public Vector3 local_postion;

    /// <summary>
    /// Takes the columns npc_voices and postion into their local_ fields; every other field
    /// returns false. The column names are those of the local_ fields without the prefix, and the
    /// voices are taken to be separated by ',' (guessed).
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        string text = null == _fieldValue ? string.Empty : _fieldValue.ToString();
        if (_filedName == "npc_voices")
        {
            local_npc_voices = string.IsNullOrEmpty(text) ? new string[0] : text.Split(',');
            return true;
        }
        if (_filedName == "postion")
        {
            string[] parts = text.Replace("(", string.Empty).Replace(")", string.Empty).Split(',');
            if (parts.Length == 3)
            {
                local_postion = new Vector3(float.Parse(parts[0], CultureInfo.InvariantCulture),
                    float.Parse(parts[1], CultureInfo.InvariantCulture), float.Parse(parts[2], CultureInfo.InvariantCulture));
            }
            return true;
        }
        return false;
    }
}
