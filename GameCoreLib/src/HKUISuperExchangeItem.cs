/*
 * Renders one super exchange row: the privilege title, the cost coin held against the amount
 * needed, the first reward item, the exchange count, and buttons chosen by the row state.
 * OnSetItemData stores the model and drives InitWityItem and SetButtonState. The count properties
 * read that model, so they must not run after a null entry has cleared it. Both buttons share one
 * click handler that tells them apart through UIButton.current.
 */
using UnityEngine;

public class HKUISuperExchangeItem : BaseListItem
{
    public UILabel labelTitle;
    
    public HKUIItem itemLeft;
    public UILabel labelLeft;
    
    public HKUIItem itemRight;
    
    public HKUIParticleComponent cangetRewardFx;

    public UIButton btnExchange;
    public UIButton btnActivation;
    
    public GameObject alreadyExchange;

    public UILabel labelNum;

    private HKUISuperExchangeModel currModel;

    /// <summary>
    /// Player's current amount of the cost coin, read from the hero's property data by coin_type.
    /// </summary>
    private int currHaveNum
    {
        get
        {
            return (int)HKSpritePropertyDefine.GetPropertyByKey(currModel.data.coin_type, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data);
        }
    }

    /// <summary>
    /// Times already exchanged, looked up in superExchangeDic by row id. Missing ids count as 0,
    /// and values above the row's limit num are clamped, so 7 against a limit of 5 shows 5/5.
    /// </summary>
    private int currExchangeNum
    {
        get
        {
            if (!HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().superExchangeDic.ContainsKey(currModel.data.id))
            {
                return 0;
            }

            var num = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().superExchangeDic[currModel.data.id];
            if (num > currModel.data.num)
            {
                num = currModel.data.num;
            }

            return num;
        }
    }
    
    private void Awake()
    {
        EventDelegate.Add(btnExchange.onClick, OnBtnClick);
        EventDelegate.Add(btnActivation.onClick, OnBtnClick);
    }

    public override void OnSetItemData(int index, object obj)
    {
        // A null entry hides this item and clears the model, returning before the base call.
        gameObject.SetActive(!(obj == null));
        if (obj == null)
        {
            currModel = null;
            return;
        }
        InitWityItem(obj as HKUISuperExchangeModel);
        base.OnSetItemData(index, obj);
    }

    public void InitWityItem(HKUISuperExchangeModel _model)
    {
        currModel = _model;
        labelTitle.text = $"{HKDailyGiftDefine.GetSuperExchangeDescByType(currModel.data.tequan_type)} privilege can exchange";
        itemLeft.SetData(currModel.data.show_item_id, CommonTools.HKUIItemType.ShowItemFrom, HKUIDefine.WindowType.DailyGiftWindow);
        // The held amount is colored by whether it covers coin_num, inside a color tag closed by
        // [-].
        labelLeft.text = $"[{(currHaveNum >= currModel.data.coin_num ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_D53448)}]{currHaveNum}/{currModel.data.coin_num}[-]";
        var _listItem = CommonTools.ParseItemConfig(currModel.data.reward_items);
        // Only the first parsed reward is shown, and an empty reward list hides the right slot.
        itemRight.gameObject.SetActive(_listItem.Count > 0);
        if (_listItem.Count > 0)
        {
            itemRight.SetData(_listItem[0].itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.DailyGiftWindow).SetItemCountAlone(_listItem[0].numStr);
        }

        labelNum.text = $"{currExchangeNum}/{currModel.data.num} times";
        SetButtonState();
    }

    public void SetButtonState()
    {
        // State 0 shows only the exchanged mark, 1 the activation button, and 2 or 3 the exchange
        // button; only 3 adds the glow effect.
        var type = currModel.type;
        btnActivation.gameObject.SetActive(type == 1);
        btnExchange.gameObject.SetActive(type == 2 || type == 3);
        alreadyExchange.gameObject.SetActive(type == 0);
        
        SetCanRewardFxShow(type == 3);
    }

    private void SetCanRewardFxShow(bool _showFx)
    {
        cangetRewardFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", _showFx);
    }

    private void OnBtnClick()
    {
        UIButton _btn = UIButton.current;
        if (_btn == btnExchange)
        {
            // Only state 3 sends the request; state 2 shows the same button but only a tip.
            if (currModel.type == 3)
            {
                HKRequestDailyGiftManager.SuperExchangeRequest(currModel.data.id);
            }
            else
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Insufficient quantity, unable to exchange", 0);
            }
        }
        else if (_btn == btnActivation)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SuperTequanWindow, false);
        }
    }
}
