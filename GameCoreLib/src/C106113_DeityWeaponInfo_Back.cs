/*
 * Adds a newly activated deity weapon to the owned dictionary. The id and countdown come from the
 * message, and the weapon starts at level 1, unworn, stamped with the current time. The code then
 * checks whether ShopDeityWeaponId is now owned. If it is, the weapon is marked bought, the window
 * is opened, the tips are rechecked and the menu refresh event is sent; otherwise only IsGouMai is
 * set to 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelbeLio;
using ElnoDex;

/// <summary>
/// 激活神兵
/// </summary>
public class C106113_DeityWeaponInfo_Back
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
        //倒计时剩余
        hKShenBingInfo.CountDown = HKNetWorkMessageBack.ReadLong();
        HKDebug.LogOrange("返回神兵 106113激活神兵id:" + hKShenBingInfo.ShenBingID + "倒计时:" + hKShenBingInfo.CountDown);


        // A duplicate id is only logged, so the existing entry and its level are kept. The shop
        // check below still runs.
        Dictionary<int, HKShenBingInfo> hasGoodDic = HKSingletonInst<HKShenBingManager>.GetInstance().ShenBingHasDic;
        //添加道具到背包
        if (!hasGoodDic.Keys.Contains(hKShenBingInfo.ShenBingID))
        {
            hasGoodDic.Add(hKShenBingInfo.ShenBingID, hKShenBingInfo);
        }
        else
        {
            HKDebug.Error("激活了已经激活的神兵  id为：" + hKShenBingInfo.ShenBingID);
        }





        //只是激活成功
        if (
            HKSingletonInst<HKShenBingManager>.GetInstance().ShenBingHasDic.Keys.Contains(HKSingletonInst<DeityWeaponWindowData>.GetInstance().ShopDeityWeaponId))
        {

            //已经购买
            HKSingletonInst<DeityWeaponWindowData>.GetInstance().IsGouMai = 1;
            HKSingletonInst<DeityWeaponWindowData>.GetInstance().OpenWindow();
            HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckDeityWeaponTips();
            CatLib.App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.DeityWeapon);


        }
        else
        {
            HKSingletonInst<DeityWeaponWindowData>.GetInstance().IsGouMai = 0;

        }







    }
}
