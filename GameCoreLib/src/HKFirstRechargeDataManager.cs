using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// First-recharge (首充) state: the total the player has recharged (server reply 103202) and the
/// first-recharge stage, and the popup / button refreshes that depend on them. Nothing here grants
/// anything: rewards come only through the server's replies.
/// </summary>
public class HKFirstRechargeDataManager : HKSingletonMonoBehaviour<HKFirstRechargeDataManager>
{
    /// <summary>Total recharged so far, as the server reports it.</summary>
    public int AllRechargeMoney;

    /// <summary>Current first-recharge stage (table_recharge_first id); starts at the first stage.</summary>
    public int CurrStage = 1;

    /// <summary>Set when something wants the first-recharge tip to pop up at the next chance.</summary>
    public bool isNeedOpenFirstRechargeTips;

    /// <summary>True while the first-recharge module is open and the current stage has a row.</summary>
    public bool isOpenFirstRecharge()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.FirstRecharge))
        {
            return false;
        }
        return DataBaseManager<HKRechargeFirstManager, table_recharge_first>.GetInstance().GetRechargeFirstDataById(CurrStage) != null;
    }

    /// <summary>
    /// Whether a purchase (here of the privilege _tequanId) should go straight to payment: true
    /// once the player has recharged or the first-recharge offer is not open; false sends the
    /// player to the first-recharge window instead.
    /// </summary>
    public bool go2PayOrFirstRecharge(int _tequanId)
    {
        return AllRechargeMoney > 0 || !isOpenFirstRecharge();
    }

    /// <summary>
    /// The reward of a stage for the hero's occupation (the first entry that fits); null when the
    /// stage has no row or no reward.
    /// </summary>
    public HKRechargeFirstRewardItem GetFirstRewardItemByStageId(int _stageId)
    {
        table_recharge_first row = DataBaseManager<HKRechargeFirstManager, table_recharge_first>.GetInstance().GetRechargeFirstDataById(_stageId);
        if (row == null || string.IsNullOrEmpty(row.reward_items)) return null;
        int heroOcc = HKVipDataManager.HeroOccupation();
        foreach (string part in row.reward_items.Split('&'))
        {
            string[] f = part.Split('#');
            int id, count, occ = 0;
            if (f.Length < 2 || !int.TryParse(f[0], out id) || !int.TryParse(f[1], out count)) continue;
            if (f.Length > 2) int.TryParse(f[2], out occ);
            if (occ != 0 && heroOcc != 0 && occ != heroOcc) continue;
            return new HKRechargeFirstRewardItem { itemId = id, count = count, occ = occ };
        }
        return null;
    }

    /// <summary>
    /// Opens the first-recharge tip when one was asked for, the offer is open and the player has
    /// not recharged yet; the request is used up either way.
    /// </summary>
    public void OpenFirstRechargeTipsWin()
    {
        if (!isNeedOpenFirstRechargeTips) return;
        isNeedOpenFirstRechargeTips = false;
        if (AllRechargeMoney > 0 || !isOpenFirstRecharge()) return;
        var ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.FirstRechargeTipWindow) || ui.IsOpen(HKUIDefine.WindowType.FirstRechargeWindow)) return;
        ui.OpenWindow(HKUIDefine.WindowType.FirstRechargeTipWindow);
    }

    /// <summary>Refreshes the first-recharge window (and tip) when open.</summary>
    public void RefershFirstRechargeUI()
    {
        var ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.FirstRechargeWindow))
        {
            var win = ui.GetWindow<HKUIFirstRechargeWindow>(HKUIDefine.WindowType.FirstRechargeWindow, false);
            if (win != null) win.OnUpdateInfo();
        }
        if (ui.IsOpen(HKUIDefine.WindowType.FirstRechargeTipWindow))
        {
            var tip = ui.GetWindow<HKUIFirstRechargeTipWindow>(HKUIDefine.WindowType.FirstRechargeTipWindow, false);
            if (tip != null) tip.SetDefaultData();
        }
    }

    /// <summary>Asks the main menu to refresh the first-recharge button (and its red dot).</summary>
    public void RefershFirstRechargeBtnRedDot()
    {
        CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.FirstRecharge);
    }
}
