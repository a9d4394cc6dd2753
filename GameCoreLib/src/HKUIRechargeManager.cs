/*
 * Singleton that holds the player's recharge state: bought shop ids, money recharged, monthly card
 * and daily diamond fields, and a countdown. hasBuyThree is derived from hasBuyID and read by
 * HKRechargeItem.
 */
using System;
using System.Collections.Generic;

public class HKUIRechargeManager : HKSingletonMonoBehaviour<HKUIRechargeManager>
{
    public List<int> hasBuyID = new List<int>();
    public int hasRechargeMoney = 0;

    public bool buyMoonCard = false;
    public int canReceiveDays;
    public int canReceiveDiamonds;
    public bool receiveDiamondState = false;
    public int countDown = 0;
    public DateTime receiveDT;

    public bool hasBuyThree = false;

    /// <summary>
    /// Resets hasBuyThree, then sets it true when any bought id matches a row from GetAllThreeData.
    /// Both loops stop at the first match. Example: hasBuyID {3, 7} with rows {7} gives true.
    /// </summary>
    public void JudgeHasBuyThreeMul()
    {
        List<table_recharge_shop> buyList = DataBaseManager<HKRechargeShopManager, table_recharge_shop>.GetInstance().GetAllThreeData();
        hasBuyThree = false;
        if (hasBuyID.Count > 0)
        {
            for (int i = 0; i < hasBuyID.Count; i++)
            {
                for (int j = 0; j < buyList.Count; j++)
                {
                    if (hasBuyID[i] == buyList[j].id)
                    {
                        hasBuyThree =true;
                        break;
                    }
                }
                if (hasBuyThree)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Seconds left, counted from receiveDT and clamped at zero. Example: countDown 100 with 130
    /// seconds elapsed gives -30, which is returned as 0.
    /// </summary>
    public int GetNowCountDown()
    {
        int countTime = (int)(countDown - CommonTools.GetLastSecond(receiveDT));
        if (countTime < 0)
        {
            countTime = 0;
        }
        return countTime;
    }

    public void RefershRechargeUI()
    {
        // The window is only looked up and refreshed while it is open.
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RechargeWindow))
        {
            HKUIRechargeWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRechargeWindow>(HKUIDefine.WindowType.RechargeWindow, false);
            if (win != null)
            {
                win.Refersh();
            }
        }
    }

    /// <summary>
    /// Only the bought-id list is reset, so hasBuyThree and the other fields keep their values.
    /// </summary>
    public void ClearData()
    {
        hasBuyID.Clear();
    }
}
