/*
 * Drives the next-day reward panel: the reward item icon, its description, a countdown label and a
 * claim button. init fills the item from the data manager's reward equip id and the receive table
 * row for its CurrStageId. Show clears the label, disables the button and asks the data manager
 * for receive info. RefershData reads the manager's LastTime and ReceiveState, restarts the
 * one-second countdown coroutine and sets the button. SetLastTimeLabelValue is used by both
 * refresh and the coroutine, and unlocks the button once the count hits zero while the reward is
 * unclaimed.
 */
using System.Collections;
using UnityEngine;

public class HKUITomorrowReceiveView : HKUITomorrowReceiveSubView 
{
    #region Fields 
    
    public UILabel lastTimeLabel;
    public UIButton receiveBtn;
    public UIButton previewBtn;

    public HKUIItem equipItem;
    public UILabel receiveBtnTitle;
    public UILabel rewardDes;

    /// <summary>
    /// Copied from the manager's LastTime on each refresh, then lowered by one per second by
    /// CalLastTime; the label text is built from it.
    /// </summary>
    private long currLastMillisecond;

    #endregion
    
    
    #region Methods
    void Start()
    {
        EventDelegate.Add(receiveBtn.onClick, EventClick_ReceiveBtn);
        EventDelegate.Add(previewBtn.onClick, EventClick_PreviewBtn);
        UIEventListener.Get(equipItem.gameObject).onClick = EventClick_EquipDiff;
    }

    public override void init(HKUITomorrowReceiveWindow _parentWin)
    {
        base.init(_parentWin);
        SetItemData();
    }

    void EventClick_ReceiveBtn()
    {
        // Only acts when UIButton.current is this handler's own button.
        UIButton _btn = UIButton.current;
        if (_btn == receiveBtn)
        {
            HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.Instance.GetTomorrowReward();
        }
    }

    void EventClick_PreviewBtn()
    {
        UIButton _btn = UIButton.current;
        if (_btn == previewBtn)
        {
            parentWin.SetShowLayer(HKUITomorrowReceiveWindow.ViewType.WearingEquipPreview);
        }
    }

    void EventClick_EquipDiff(GameObject _go)
    {
        // Uses the same reward id as SetItemData; an id with no item table row makes the click do
        // nothing.
        int _rewardEquipId = HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.GetInstance().GetRewardEquipId();
        table_item_model _itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_rewardEquipId);
        if (_itemData != null)
        {
            if (HKItemDefine.IsEquip(_itemData))
            {
                HKEquipItemTipsWindow tipsWindow =
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
                        .OpenWindow<HKEquipItemTipsWindow>(HKUIDefine.WindowType.EquipItemTipsWindow, false);
                HKItemDataL item = new HKItemDataL();
                item.itemModelId = _rewardEquipId;
                tipsWindow.setItemData(item, false);
                // Fetches the item worn in the reward's slot, which the tips window then shows as
                // the comparison.
                HKItemDataL _wearItem =
                    HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance()
                        .GetBodyItemByPosition(item.itemModel.e_pos);
                tipsWindow.SetCompareData(_wearItem);
            }
            else
            {
                CommonTools.ShowItemInfoWindow(_rewardEquipId);
            }
        }
    }

    public override void Show()
    {
        // Starts from a blank label and a disabled button, then asks the data manager for current
        // receive info.
        lastTimeLabel.text = string.Empty;
        CommonTools.SetBtnState(receiveBtn, false);
        HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.Instance.GetTomorrowReceiveInfo();
    }

    void SetItemData()
    {
        int _rewardEquipId = HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.GetInstance().GetRewardEquipId();
        // An id of -1 skips all setup, so the icon, count and description keep whatever they
        // showed before.
        if (_rewardEquipId != -1)
        {
            equipItem.SetData(_rewardEquipId, CommonTools.HKUIItemType.ShowItemInfomation,
                HKUIDefine.WindowType.TomorrowReceiveWindow);
            equipItem.SetLabelStage();
            equipItem.ChangeOnclickEnabled(false);

            table_item_model _itemData =
                DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_rewardEquipId);
            if (_itemData != null)
            {
                table_tomorrow_receive _receiveData =
                    DataBaseManager<HKTomorrowReceiveManager, table_tomorrow_receive>.GetInstance()
                        .GetReceiveDataById(HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.GetInstance()
                            .CurrStageId);
                if (_receiveData != null)
                {
                    // The count and description come from the receive table row for the manager's
                    // current stage; without that row they are left unchanged.
                    equipItem.SetItemCountAlone(_receiveData.num, false);
                    rewardDes.text = _receiveData.item_desc_i18n;
                    // The description text is tinted by the item's grade.
                    rewardDes.color = HKItemDefine.GetQualityColorRGB(_itemData.grade);
                }

                if (HKItemDefine.IsEquip(_itemData))
                {
                    if (_itemData.e_pos == HKItemDefine.装备部位.项链 || _itemData.e_pos == HKItemDefine.装备部位.耳环 ||
                        _itemData.e_pos == HKItemDefine.装备部位.头盔 || _itemData.e_pos == HKItemDefine.装备部位.左戒 ||
                        _itemData.e_pos == HKItemDefine.装备部位.右戒)
                    {
                        previewBtn.gameObject.SetActive(false);
                    }
                    else
                    {
                        previewBtn.gameObject.SetActive(false);
                    }
                }
                else
                {
                    previewBtn.gameObject.SetActive(false);
                }
            }

        }
    }

    public void RefershData()
    {
        // An inactive view skips the whole refresh, so its label, button and countdown keep their
        // previous state.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        SetItemData();
        currLastMillisecond = HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.Instance.LastTime;
        SetLastTimeLabelValue();

        if (currLastMillisecond > 0)
        {
            // Stopping first keeps repeated refreshes from running two countdowns side by side.
            StopCoroutine("CalLastTime");
            StartCoroutine("CalLastTime");
        }

        // The button is enabled only while unclaimed and with no time left. With 5 remaining it
        // stays disabled under the can-receive title. Once claimed it is disabled and titled as
        // received.
        if (HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.Instance.ReceiveState ==
            HKTomorrowReceiveDataManager.ReceiveStateType.NoReceive)
        {
            if (currLastMillisecond > 0)
            {
                SetReceiveBtnEnable(false);
            }
            else
            {
                SetReceiveBtnEnable(true);
            }
            receiveBtnTitle.text = HKI18NDefine.canReceiveText;
        }
        else
        {
            SetReceiveBtnEnable(false);
            receiveBtnTitle.text = HKI18NDefine.receivedText;
        }
    }

    IEnumerator CalLastTime()
    {
        // The loop count is fixed from the value at start. Starting at 3, it waits three seconds,
        // stepping 3 to 2 to 1 to 0 and redrawing each time.
        long _lastSecond = currLastMillisecond;
        for (int _i = 0; _i < _lastSecond; _i++)
        {
            yield return new WaitForSeconds(1);
            currLastMillisecond--;
            SetLastTimeLabelValue();
        }
    }

    void SetLastTimeLabelValue()
    {
        if (currLastMillisecond <= 0)
        {
            lastTimeLabel.gameObject.SetActive(false);
            // Requires the manager's LastTime to be above zero, so the unlock here only fires when
            // a countdown ran down. A zero LastTime is handled by RefershData's own button logic.
            if (HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.Instance.LastTime > 0 &&
                HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.Instance.ReceiveState ==
                HKTomorrowReceiveDataManager.ReceiveStateType.NoReceive)
            {
                SetReceiveBtnEnable(true);
                receiveBtnTitle.text = HKI18NDefine.canReceiveText;
            }
        }
        else
        {
            lastTimeLabel.gameObject.SetActive(true);
            lastTimeLabel.text =
                $"{HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.Instance.GetLastTimeStr(currLastMillisecond)}{HKI18NDefine.afterReceive}";
        }
    }

    void SetReceiveBtnEnable(bool _isEnable)
    {
        if (_isEnable)
        {
            CommonTools.SetBtnState(receiveBtn, true);
        }
        else
        {
            CommonTools.SetBtnState(receiveBtn, false);
        }
    }

    public override void Close()
    {
        // The countdown is stopped only when the parent window's receiveView is active and
        // enabled.
        if (parentWin.receiveView.isActiveAndEnabled)
        {
            StopCoroutine("CalLastTime");
        }
    }

    #endregion
}
