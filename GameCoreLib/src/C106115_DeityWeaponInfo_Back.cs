/*
 * Sets the level of an owned deity weapon from the reply's int id and short level. An unowned id
 * is logged and not added. ShutEquipState_upGrade is called in both cases.
 */
using System;
using System.Linq;
using VelbeLio;

/// <summary>
/// 神兵升级
/// </summary>
public class C106115_DeityWeaponInfo_Back
{
    public static void parseData()
    {
        int shenbingID = HKNetWorkMessageBack.ReadInt();
        // The level is read as a two-byte short, right after the four-byte id.
        short shenbingLv = HKNetWorkMessageBack.ReadShort();

        HKDebug.LogOrange("返回神兵 106115神兵升级 id:" + shenbingID + "等级:" + shenbingLv);



        if (
        HKSingletonInst<HKShenBingManager>.GetInstance().ShenBingHasDic.Keys.Contains(shenbingID))
        {
            HKSingletonInst<HKShenBingManager>.GetInstance().ShenBingHasDic[shenbingID].ShenBingLevel = shenbingLv;
        }
        else
        {
            HKDebug.Error(" 未拥有的神兵升级了  id为：" + shenbingID);
        }

        HKSingletonInst<HKShenBingManager>.GetInstance().ShutEquipState_upGrade();



    }

}
