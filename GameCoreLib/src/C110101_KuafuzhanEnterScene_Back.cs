using UnityEngine;
using VelbeLio;

/// <summary>
/// 进入跨服战场(the reply to HKRequestKuafuzhanManager.RequestEnterScene): my camp and where the
/// hero is born, in the order of HKScene_Kuafuzhan's static fields read by SetScene (a guess:
/// campType, then the position's x, y, z); then the battlefield scene loads.
/// </summary>
public class C110101_KuafuzhanEnterScene_Back
{
    public static void parseData()
    {
        HKScene_Kuafuzhan.campType = HKNetWorkMessageBack.ReadInt();
        Vector3 pos = Vector3.zero;
        pos.x = HKNetWorkMessageBack.ReadFloat();
        pos.y = HKNetWorkMessageBack.ReadFloat();
        pos.z = HKNetWorkMessageBack.ReadFloat();
        HKScene_Kuafuzhan.hero_Postion = pos;
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_Kuafuzhan");
    }
}
