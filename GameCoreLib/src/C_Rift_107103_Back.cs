using VelbeLio;
using UnityEngine;
using XLua;

/// <summary>
/// 返回boss复活提醒
/// </summary>
public class C_Rift_107103_Back
{
    public static void parseData()
    {
        // Guessed order, as the request sent it: the boss config id, then the flag byte (1 on).
        int configId = HKNetWorkMessageBack.ReadInt();
        bool setRemind = HKNetWorkMessageBack.ReadByte() == 1;
        HKRequestRiftManager.SetReviveRemindBack(configId, setRemind);
    }
}
