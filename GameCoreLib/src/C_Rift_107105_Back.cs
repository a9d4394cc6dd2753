using VelbeLio;
using UnityEngine;
using XLua;

/// <summary>
/// boss即将复活的提醒(设了提醒的boss)
/// </summary>
public class C_Rift_107105_Back
{
    public static void parseData()
    {
        // Guessed: the boss config id alone.
        int configId = HKNetWorkMessageBack.ReadInt();
        HKRequestRiftManager.ShowReviveRemind(configId);
    }
}
