/*
 * Renders one reward row of the team-recharge list from an HKUITeamRechargeItemModel: a progress
 * title, the parsed reward icons and one of three claim states. OnSetItemData hides the row for
 * null data. Otherwise InitWityItem stores the model and refreshes the title, the grid and the
 * state in turn, all three reading currModel. Reward icons are pooled in itemList and reused by
 * index. Pressing the receive button sends a claim request for the row's table id.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUITeamRechargeItem : BaseListItem
{
    public UILabel labelTitle;
    public UIGrid grid;
    public GameObject itemPre;
    public HKUIParticleComponent cangetRewardFx;
    public UIButton btnReceive;
    public GameObject NotReachedObj;
    public GameObject AlreadyReceivedObj;

    private List<HKUIItem> itemList = new List<HKUIItem>();

    private HKUITeamRechargeItemModel currModel;
    
    private void Awake()
    {
        EventDelegate.Add(this.btnReceive.onClick, new EventDelegate.Callback(this.OnBtnClick));
    }
    
    public override void OnSetItemData(int index, object obj)
    {
        this.gameObject.SetActive(obj != null);

        if(obj == null)
        {
            this.currModel = null;
            return;
        }

        this.InitWityItem(obj as HKUITeamRechargeItemModel);

        base.OnSetItemData(index, obj);
    }
    
    public void InitWityItem(HKUITeamRechargeItemModel _model)
    {
        this.currModel = _model;
        this.SetTitle();
        this.SetGrid();
        this.SetButtonState();
    }
   
    private void SetTitle()
    {
        int currNum = this.currModel.serverModel.currNum;

        // Progress is capped at the target, so 7 buyers against a num of 5 reads (5/5).
        if(currNum >= this.currModel.data.num)
        {
            currNum = this.currModel.data.num;
        }

        // get_recharge picks the personal condition. Zero or less means no top-up of one's own is
        // needed, 1 means any amount, and a value above 1 is multiplied by
        // HKGameParam.rmb_exchange_diamond to show a diamond figure.
        if(this.currModel.data.get_recharge <= 0)
        {
            this.labelTitle.text = string.Format("Acc. Top up ${2} reach {0} player ({1}/{0}), whole server can get", currModel.data.num, currNum, currModel.data.recharge_level);
        }
        else if(this.currModel.data.get_recharge == 1)
        {
            this.labelTitle.text = string.Format("Acc. Top up ${2} reach {0} player ({1}/{0}), and top up any amount of diamond to get", currModel.data.num, currNum, currModel.data.recharge_level);
        }
        else if(this.currModel.data.get_recharge > 1)
        {
            this.labelTitle.text = string.Format("Acc. Top up ${3} reach {0} player ({1}/{0}), and top up {2} diamonds to get", currModel.data.num, currNum, currModel.data.get_recharge * HKGameParam.rmb_exchange_diamond, currModel.data.recharge_level);
        }
    }
   
    private void SetGrid()
    {
        List<HKParseItemModel> listHKParseItemModel = CommonTools.ParseItemConfig(this.currModel.data.reward_item);

        for(int i = 0 ; i < listHKParseItemModel.Count ; i ++)
        {
            HKParseItemModel model = listHKParseItemModel[i];
            HKUIItem item;

            if(this.itemList.Count > i)
            {
                item = this.itemList[i];
            }
            else
            {
                GameObject itemObj = Object.Instantiate(this.itemPre);
                item = itemObj.GetComponent<HKUIItem>();
                this.itemList.Add(item);
            }

            // Parent, position and scale are set on every pass, for reused icons as well as new
            // ones.
            item.transform.parent = this.grid.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            item.gameObject.SetActive(true);

            item.SetData(model.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.DailyGiftWindow).SetItemCountAlone(model.numStr);
        }

        // Icons beyond this reward's count are hidden rather than destroyed, so later data can
        // reuse them.
        if(this.itemList.Count > listHKParseItemModel.Count)
        {
            for(int i = listHKParseItemModel.Count, iMax = this.itemList.Count; i < iMax; i++)
            {
                this.itemList[i].gameObject.SetActive(false);
            }
        }

        // Lays the grid out immediately, so it reflects the icons just shown or hidden.
        this.grid.Reposition();
    }
    
    public void SetButtonState()
    {
        // Type 1 shows the not-reached mark, type 2 shows the receive button with its glow, and
        // type 0 shows the received mark. Any other value shows none of them.
        int type = this.currModel.type;

        this.NotReachedObj.gameObject.SetActive(type == 1);
        this.btnReceive.gameObject.SetActive(type == 2);
        this.AlreadyReceivedObj.gameObject.SetActive(type == 0);

        this.SetCanRewardFxShow(type == 2);
    }
    
    private void SetCanRewardFxShow(bool _showFx)
    {
        this.cangetRewardFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", _showFx);
    }
    
    private void OnBtnClick()
    {
        UIButton current = UIButton.current;

        if(this.btnReceive == current)
        {
            HKRequestDailyGiftManager.TeamRechargeReceiveRequest(this.currModel.data.id);
        }
    }
}
