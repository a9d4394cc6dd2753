/*
 * Rebuilds the client's record of owned deity weapons from a server message and refreshes the
 * state that depends on it. The owned set is cleared, then each entry is read and stored by its
 * id, and an entry with state 1 becomes the equipped weapon. The shop offer's weapon id, a timer
 * and a stored value follow in that fixed order. The purchased flag is set by checking whether the
 * offered id is already owned, and the hero's look, menu buttons and city tips are refreshed.
 */
using UnityEngine;
using CatLib;
using ElnoDex;
using VelbeLio;
using System;
using System.Linq;

/// <summary>
/// 神兵信息
/// </summary>
public class C106111_DeityWeaponInfo_Back
{
	public static void parseData()
	{
		#region  1
		HKSingletonInst<HKShenBingManager>.GetInstance().ShenBingHasDic.Clear();
        HKShenBingInfo CurrentShenBingInfo = null;
		// The count is a single byte, so there are at most 255 entries; with zero the loop is
		// skipped, but the trailing fields are still read.
		byte count = HKNetWorkMessageBack.ReadByte();
		if (count > 0)
		{
			for (int i = 0; i < count; i++)
			{
				HKShenBingInfo shenBingInfo = new HKShenBingInfo();
				// These reads must stay in this order (int id, short level, byte state, long
				// countdown) to match the message layout.
				shenBingInfo.ShenBingID =  HKNetWorkMessageBack.ReadInt();
				shenBingInfo.ShenBingLevel = HKNetWorkMessageBack.ReadShort();
				shenBingInfo.State = HKNetWorkMessageBack.ReadByte();
				shenBingInfo.dateTime = DateTime.Now;
				shenBingInfo.CountDown = HKNetWorkMessageBack.ReadLong();
				// If several entries have state 1, the last one read wins.
				if (shenBingInfo.State == 1)
				    CurrentShenBingInfo = shenBingInfo;

				HKSingletonInst<HKShenBingManager>.GetInstance().ShenBingHasDic.Add(shenBingInfo.ShenBingID, shenBingInfo);
                HKDebug.LogOrange("返回神兵 id:"+shenBingInfo.ShenBingID+"=Level:"+shenBingInfo.ShenBingLevel+"==state : "+shenBingInfo.State+"==CountDown："+shenBingInfo.CountDown);
			}
        }

        HKSingletonInst<DeityWeaponWindowData>.GetInstance().ShopDeityWeaponId = HKNetWorkMessageBack.ReadInt();
        if (count > 0)
        {
            var cell = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(HKSingletonInst<DeityWeaponWindowData>.GetInstance().GetDeityWeaponInfo().item_id);
        }
        HKSingletonInst<DeityWeaponWindowData>.GetInstance().TimeLong = HKNetWorkMessageBack.ReadLong();
        HKSingletonInst<DeityWeaponWindowData>.GetInstance().dateTime = DateTime.Now;

        // For example, an offered id of 3 with owned ids {1, 3} sets IsGouMai to 1, and with {1,
        // 2} it sets it to 0.
        if (HKSingletonInst<HKShenBingManager>.GetInstance().ShenBingHasDic.Keys.Contains(HKSingletonInst<DeityWeaponWindowData>.GetInstance().ShopDeityWeaponId))
        {
            HKSingletonInst<DeityWeaponWindowData>.GetInstance().IsGouMai = 1;
        }
        else
        {
            HKSingletonInst<DeityWeaponWindowData>.GetInstance().IsGouMai = 0;
        }

        HKSingletonInst<DeityWeaponWindowData>.GetInstance().StorageValue = HKNetWorkMessageBack.ReadFloat();
        HKDebug.LogOrange("返回神兵 106111荣耀神兵信息id:" + HKSingletonInst<DeityWeaponWindowData>.GetInstance().ShopDeityWeaponId + " =倒计时：" + HKSingletonInst<DeityWeaponWindowData>.GetInstance().TimeLong + "是否购买 : " + HKSingletonInst<DeityWeaponWindowData>.GetInstance().IsGouMai + "==充值金额："+ HKSingletonInst<DeityWeaponWindowData>.GetInstance().StorageValue);

        if (CurrentShenBingInfo != null)
        {
            table_weapon cell = DataBaseManager<WeaponManager, table_weapon>.GetInstance().GetDataById(CurrentShenBingInfo.ShenBingID);
             // The hero's deity weapon is set to the table's item model id, then all visible body
             // equipment is re-applied so the model shows it.
             HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.DeityWeapon = cell.item_model_id;
            HKClothManager.ChangeCloth(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject, HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip(true).ToArray(), HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data);
        }
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.DeityWeapon);
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckDeityWeaponTips();
         #endregion
    }
}
