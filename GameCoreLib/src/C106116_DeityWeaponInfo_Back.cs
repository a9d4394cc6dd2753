/*
 * Adds a claimed deity weapon to the owned dictionary at level 1, unworn, then closes the deity
 * weapon window and shows a tip on how to wear it.
 */
using System;
using System.Linq;
using VelbeLio;

public class C106116_DeityWeaponInfo_Back
{
    public static void parseData()
    {
        HKShenBingInfo hKShenBingInfo = new HKShenBingInfo();

        //神兵id=已有的1
        hKShenBingInfo.ShenBingID = HKNetWorkMessageBack.ReadInt();
        //神兵等级=已有的1
        hKShenBingInfo.ShenBingLevel = 1;
        //是否装备1是穿戴0未穿戴=已有的0
        hKShenBingInfo.State = 0;
        //有效期=已有的
        hKShenBingInfo.dateTime = DateTime.Now;

        // The countdown is fixed at -1 here, while the activation reply reads one from the
        // message; only the id is read from this reply.
        hKShenBingInfo.CountDown = -1;

        //添加道具到背包
        if (!HKSingletonInst<HKShenBingManager>.GetInstance().ShenBingHasDic.Keys.Contains(hKShenBingInfo.ShenBingID))
        {
            HKSingletonInst<HKShenBingManager>.GetInstance().ShenBingHasDic.Add(hKShenBingInfo.ShenBingID, hKShenBingInfo);
        }
        else
        {
            HKDebug.Error(" 领取了已拥有的神兵  id为：" + hKShenBingInfo.ShenBingID);
        }

        // 关闭荣耀神兵介面
        HKSingletonInst<DeityWeaponWindowData>.GetInstance().CloseWindow();
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Congratulations on your acquisition of the new Artifacts. You can wear it by clicking on the Quick Equipments.");

    }
}
