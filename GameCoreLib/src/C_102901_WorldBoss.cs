using VelbeLio;
using UnityEngine;

/// <summary>
/// 进入世界Boss场景：出生坐标
/// </summary>
public class C_102901_WorldBoss
{
    public static void parseData()
    {
        // Guessed: the spawn point's x, y and z.
        Vector3 bornPos = Vector3.zero;
        bornPos.x = HKNetWorkMessageBack.ReadFloat();
        bornPos.y = HKNetWorkMessageBack.ReadFloat();
        bornPos.z = HKNetWorkMessageBack.ReadFloat();
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().EnterMapCallBack(bornPos);
    }
}
