using UnityEngine;
using VelbeLio;

/// <summary>
/// 动态机关出现: a dynamic trap of the "动态机关" trap list placed in the scene
/// (HKDynamicTrapManager.AddDynamicTrap). The command id is a guess (a free id of the fight group
/// 1009xx); so is the field order, that of the method's parameters: int trap id, then the position
/// and the rotation (Euler angles), three floats each.
/// </summary>
public class C100914_DynamicTrapAdd_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        Vector3 _pos = new Vector3(HKNetWorkMessageBack.ReadFloat(), HKNetWorkMessageBack.ReadFloat(), HKNetWorkMessageBack.ReadFloat());
        Vector3 _rotation = new Vector3(HKNetWorkMessageBack.ReadFloat(), HKNetWorkMessageBack.ReadFloat(), HKNetWorkMessageBack.ReadFloat());
        HKSingletonMonoBehaviour<HKDynamicTrapManager>.GetInstance().AddDynamicTrap(_id, _pos, _rotation);
    }
}
