/*
 * Holds the shared state of the RongLu screen as a singleton: the current tab type, every
 * left-list entry by id, the selected left entry, the middle slot's entry and the chosen reward.
 * HKRongLuPosItem reads and updates these fields while slots are filled. Refersh hands a result to
 * the window if it is open. GetIconId maps a type to an id.
 */
using System.Collections.Generic;
using UnityEngine;


public class HKRongLuManager : HKSingletonInst<HKRongLuManager>
{
    public HKRongLuDefine.RongLuType nowType = HKRongLuDefine.RongLuType.SuiPian;

    /// <summary>
    /// Keyed by table_ronglu_model.id. Slots raise and lower UseNum on these shared entries to
    /// track how many copies are placed.
    /// </summary>
    public Dictionary<int,table_ronglu_model> allLeftData = new Dictionary<int, table_ronglu_model>();
    public table_ronglu_model SelectedLeftItem;

    public table_ronglu_model MidPosInfo;

    public RewardItem SelectedRightReward;

    public void Refersh(bool isSuccess ,RewardItem item)
    {
        // Results that arrive while the window is closed are dropped.
        if(!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RongLuWindow))
        {
            return;
        }
        HKUIRongLuWindow retbox = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.RongLuWindow).GetComponent<HKUIRongLuWindow>();
        if (null != retbox)
        {
            retbox.ShowLianzhiBack(isSuccess,item);
            // After the result is shown, the current tab is reloaded so the lists reflect the new
            // state.
            retbox.OnTabButtonClick(retbox.currentTab);
        }
    }

    public int GetIconId(int type)
    {
        // Any type other than the two enum values also gets 1312.
        int id = 1312;

        switch (type)
        {
            case (int)HKRongLuDefine.RongLuType.SuiPian:
                id = 1312;
                break;
            case (int)HKRongLuDefine.RongLuType.ZhuangBei:
                id = 1311;
                break;
        }

        return id;
    }
}
