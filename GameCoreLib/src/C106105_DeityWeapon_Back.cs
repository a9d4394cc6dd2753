/*
 * Handles the server's reply to a deity weapon purchase: it reads the weapon's model id, queues a
 * quick-item tip for the matching shop entry, closes the deity weapon window and shows a
 * congratulation message.
 */
using UnityEngine;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 神兵终极限量
/// </summary>
public class C106105_DeityWeapon_Back
{
	public static void parseData()
	{
		#region  1
		int  Dwid = HKNetWorkMessageBack.ReadInt();
		HKSingletonMonoBehaviour<HKItemQuickTipManager>.GetInstance().AddItemModel(DataBaseManager<HKtable_shopManager, table_shop>.GetInstance().GetShopIDByModelID(Dwid, 1));
		HKSingletonInst<DeityWeaponWindowData>.GetInstance().CloseWindow();
		HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Congratulations on your acquisition of the new Artifacts. You can wear it by clicking on the Quick Equipments.", 0);
		#endregion
	}
}
