/*
 * ScriptableObject asset holding a local version string and an integer login type.
 */
using UnityEngine;
using System.IO;
using FileMode = System.IO.FileMode;
public class HKLocalVersion : ScriptableObject
{
    public string localVersion = string.Empty;
    public int loginType;
}
