/*
 * Defines the byte-backed enum naming the two RongLu input kinds.
 */
using UnityEngine;

public class HKRongLuDefine
{
    public enum RongLuType:byte
    {
        SuiPian = 1,
        ZhuangBei = 2,
    }
}
