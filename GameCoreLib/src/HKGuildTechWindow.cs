/*
 * Modal window listing every guild tech, with one HKGuildTechItem per tech. Awake builds the list
 * from the first row of each tech in the tech table, and OnOpen redraws the items with the levels
 * in HKGuildNetData.techData. Selecting an item shows its guild_fund cost, coloured by whether
 * currExp covers it, or shows the level tip when the guild grade is below 3. The upgrade button,
 * shown only when place is 0, checks grade and EXP before sending GuildTechUpgrade. The
 * upgrade-back event redraws the affected item and reselects the current one.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;
using System.Linq;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildTechWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKGuildTechWindow : HKUIWindowBase
{
    public UIButton closeBtn;
    public UILabel level_tip_label;
    public UILabel level_limit_label;
    public UILabel expend_label;
    public UIButton upgradeBtn;
    public GameObject techItemPrefab;
    public UIGrid item_grid;

    /// <summary>
    /// Views in table order; entry 0 is the prefab object itself and the rest are clones.
    /// </summary>
    List<HKGuildTechItem> techItemList = new List<HKGuildTechItem>();

    /// <summary>
    /// One row per tech: the first value of each inner dictionary returned by GetAllData.
    /// </summary>
    List<table_guild_keji> techModelList;

    /// <summary>
    /// Selected item. Awake sets it to the first item, so it is non-null whenever the table yields
    /// at least one tech.
    /// </summary>
    HKGuildTechItem currItem;

    void Awake()
    {
        InstallTechItem();
        EventDelegate.Add(closeBtn.onClick, OnBtnClick);
        EventDelegate.Add(upgradeBtn.onClick, OnBtnClick);
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        this.OnEvent(HKDispatcherEventDefine.Treasure_Change_Event, (obj) =>
            {
                List<HKTreaSureDefine.TreaSureType> _type = obj as List<HKTreaSureDefine.TreaSureType>;
                // Only an event carrying a non-empty type list refreshes the cost display.
                if (_type == null || _type.Count == 0) { return; }

                if (currItem != null)
                {
                    // Running the click handler again recolours the cost against the new EXP and
                    // keeps the selection.
                    OnTechItemClick(currItem);
                }
                HKGuildManage.ChangeMainWinItemRed(HKModuleDefine.moduleType.GuildRedKeJi);
            });
        this.OnEvent(HKDispatcherEventDefine.Global_Guild_Tech_Upgrade_Back_Event, (obj) =>
            {
                int _id = (int)obj;
                RefreshItem(_id);
                HKGuildManage.ChangeMainWinItemRed(HKModuleDefine.moduleType.GuildRedKeJi);
            });
    }

    public override void OnOpen()
    {
        base.OnOpen();
        table_guild_up gdata = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().CurrTableGuildUp;
        level_limit_label.text = string.Format("Blessing level limit: {0}", gdata.guild_keji_level_max);
        level_tip_label.text = string.Format("Guild required to be Lv. {0}", 3);
        upgradeBtn.gameObject.SetActive(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().place == 0);
        RefreshItem();
    }

    /// <summary>
    /// With _tech_id 0, every item is redrawn, using level 0 for techs missing from techData. With
    /// an id, items found in techData are redrawn in list order and the loop stops after the
    /// matching one; items missing from techData are left as they are.
    /// </summary>
    public void RefreshItem(int _tech_id = 0)
    {
        Dictionary<int, int> tech_data = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().techData;
        foreach (var item in techItemList)
        {
            int _tech_lv;
            if (tech_data.TryGetValue(item.model_data.keji_id, out _tech_lv))
            {
                item.SetData(item.model_data.keji_id, _tech_lv);
                if (_tech_id == item.model_data.keji_id){ break; }
            }
            else
            {
                if (_tech_id == 0)
                {
                    item.SetData(item.model_data.keji_id, 0);
                }
            }
        }
        // Reselecting refreshes the cost label, because SetData has replaced model_data with the
        // row for the new level.
        if (currItem != null)
        {
            OnTechItemClick(currItem);
        }
    }


    void InstallTechItem()
    {
        // The outer dictionary's values are dictionaries of rows; only non-empty ones yield an
        // item.
        var model_data = DataBaseManager<HKGuildTechManager, table_guild_keji>.GetInstance().GetAllData();
        techModelList = new List<table_guild_keji>();
        foreach (var item in model_data.Values)
        {
            if (item.Count > 0)
            {
                techModelList.Add(item.Values.ToList()[0]);
            }
        }

        for(int i = 0; i < techModelList.Count; i++)
        {
            HKGuildTechItem m;
            if(i < techItemList.Count)
            {
                m = techItemList[i];
            } else
            {
                GameObject go;
                // The first slot uses the prefab object itself instead of a clone.
                if(i == 0)
                {
                    go = techItemPrefab;
                } else
                {
                    go = Instantiate(techItemPrefab);
                }
                go.transform.parent = item_grid.transform;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;
                m = go.GetComponent<HKGuildTechItem>();
                techItemList.Add(m);
            }
            m.OnItemClick = OnTechItemClick;
            m.SetData(techModelList[i].keji_id, techModelList[i].level);
            if(currItem == null)
            {
                // The first item is selected automatically, which also fills the tip and cost
                // labels.
                OnTechItemClick(m);
            } else if(currItem != m)
            {
                m.SetSelectState(false);
            }
        }
        item_grid.repositionNow = true;
    }

    public void SetData()
    {

    }

    void OnBtnClick()
    {
        var _btn = UIButton.current;
        if(upgradeBtn == _btn)
        {
            if(currItem == null) { return; }
            // The grade check runs first, then the check that currExp covers the selected row's
            // guild_fund. On either failure a tip is shown and no request is sent.
            if(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade < 3)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Guild required to be Lv. {0}", 3), 0);
                return;
            }
            if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().currExp < currItem.model_data.guild_fund)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Insufficient guild EXP", 0);
                return;
            }
            if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade < 3)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Guild required to be Lv. {0}", 3), 0);
                return;
            }

            HKRequestManager.getInstance().GuildTechUpgrade(currItem.model_data.keji_id);
        } else if(_btn == closeBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildTechWindow);
        }
    }

    void OnTechItemClick(HKGuildTechItem _item)
    {
        if(currItem != null)
        {
            currItem.SetSelectState(false);
        }
        currItem = _item;        
        currItem.SetSelectState(true);

        if(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade < 3)
        {
            level_tip_label.gameObject.SetActive(true);
            expend_label.gameObject.SetActive(false);
        } else
        {
            level_tip_label.gameObject.SetActive(false);
            // A guild_fund of -1 shows no cost. Otherwise the amount is wrapped in one of two
            // colour constants: cost 500 with currExp 300 uses H_D53448, and cost 300 with currExp
            // 500 uses H_1ECD9B.
            if(currItem.model_data.guild_fund == -1)
            {
                expend_label.gameObject.SetActive(false);
            } else
            {
                expend_label.gameObject.SetActive(true);
                string fontColor = currItem.model_data.guild_fund <= HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().currExp ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_D53448;
                expend_label.text = string.Format("[{0}]{1}[-]", fontColor, currItem.model_data.guild_fund);
            }            
        }
    }
}
