/*
 * Lets the player choose how many of one owned item to use or sell, then sends that request.
 * SetData must run first: it stores the item and mode, takes the owned count as the top of the
 * range, and sets up the slider, which holds the chosen count. Every control (dragging, min/max,
 * hold-to-repeat plus/minus, typed input) moves the slider value within 0..1.
 * SetOtherValueBySliderValue then turns that value back into a whole count for the input and, when
 * selling, a gold total. Confirm reads the input text, bounds it and asks the role item manager to
 * act.
 */
using GameCoreLib;
using XLua;
using System;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ItemOperationConfirm, LayerType = WindowLayerType.ModalWindow)]
public class HKItemOperationConfirmWindow_New : HKUIWindowBase
{
    /// <summary>
    /// Passed to SetData; picks the titles, whether gold shows, the starting count and which
    /// request Confirm sends.
    /// </summary>
    public enum ItemOperateType
    {
        OperateUse = 1,
        OperateSale = 2,
    }

    public UIButton CloseBtn;
    public UIButton FullScreenBtn;
    public UILabel winTitle;
    public HKUIItem itemBtn;
    public UILabel SaleNumLabel;
    public UIInput SaleNum;
    public UIButton MinBtn;
    public UIButton MaxBtn;
    public UIButton MinusBtn;
    public UIButton PlusBtn;
    public GameObject goldObject;
    public UILabel goldNum;
    public UIButton CancelBtn;
    public UIButton YesBtn;
    public UISlider mSliderNum;

    private int itemNum;

    private HKItemDataL currItemDataL = null;

    private ItemOperateType currOperateType = ItemOperateType.OperateUse;

    /// <summary>
    /// Owned count, set in SetData: the highest count allowed and the divisor that maps counts onto
    /// the slider.
    /// </summary>
    private int DefaultMaxValue = 0;

    /// <summary>
    /// Lowest count allowed; one slider step (GetSliderPerValue) is this divided by
    /// DefaultMaxValue.
    /// </summary>
    private int DefaultMinValue = 1;

    private void Start()
    {
        EventDelegate.Add(CloseBtn.onClick, EventClick_CloseBtn);
        EventDelegate.Add(FullScreenBtn.onClick, EventClick_CloseBtn);
        EventDelegate.Add(MinBtn.onClick, EventClick_MinBtn);
        EventDelegate.Add(MaxBtn.onClick, EventClick_MaxBtn);
        EventDelegate.Add(YesBtn.onClick, EventClick_YesBtn);
        EventDelegate.Add(CancelBtn.onClick, EventClick_CancelBtn);
        EventDelegate.Add(mSliderNum.onChange, OnSliderChange);
        // Plus and minus react to press and release rather than click, so holding them repeats.
        UIEventListener.Get(MinusBtn.gameObject).onPress = EventClick_MinusOnPress;
        UIEventListener.Get(PlusBtn.gameObject).onPress = EventClick_PlusOnPress;
        EventDelegate.Add(SaleNum.onSubmit, OnInputChange);
    }

    public override void OnOpen()
    {
        base.OnOpen();

    }

    public override void OnClose()
    {
        // Stops any plus/minus repeat so it cannot keep firing after the window closes.
        CancelInvoke();
        base.OnClose();
    }

    public void SetData(HKItemDataL _data, ItemOperateType _operatorTeyp)
    {
        if (_data == null)
            return;
        currOperateType = _operatorTeyp;
        currItemDataL = _data;
        // Read before the slider is set up because the slider's step size depends on it.
        DefaultMaxValue = CommonTools.GetHaveNum(currItemDataL.itemModelId);
        SetItemData();
        SetDiffShowPart();

        SetOperatorContentData();
    }


    private void SetItemData()
    {
        if (null == itemBtn)
        {
            return;
        }
        itemBtn.SetData(currItemDataL.itemModelId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.ItemOperationConfirm);
        itemBtn.ChangeOnclickEnabled(false);
    }

    private void SetOperatorContentData()
    {
        // Gives the slider one position per count from 0 to the owned number. With 5 owned, the
        // positions are 0, 0.2, …, 1, and position 0 is raised to a count of 1 when converted.
        mSliderNum.numberOfSteps = DefaultMaxValue +1;
        if (currOperateType == ItemOperateType.OperateUse)
        {
            // Using starts at all owned items; selling starts at one item.
            mSliderNum.value = DefaultMaxValue;
        }
        else if (currOperateType == ItemOperateType.OperateSale)
        {
            mSliderNum.value = GetSliderPerValue();
        }
        SetOtherValueBySliderValue();
    }

    private void SetOtherValueBySliderValue()
    {
        // Rounds up, then clamps to 1..max. With 5 owned, 0.6 gives 3 and 0.61 gives 4 (3.05
        // rounded up).
        int currNum = Mathf.CeilToInt(mSliderNum.value * DefaultMaxValue);
        if (currNum > DefaultMaxValue)
        {
            currNum = DefaultMaxValue;
        }
        if (currNum < DefaultMinValue)
        {
            currNum = DefaultMinValue;
        }
        SaleNum.value = currNum.ToString();
        if (currOperateType == ItemOperateType.OperateSale)
            goldNum.text = (int.Parse(SaleNum.value) * currItemDataL.itemModel.sale_price).ToString();
    }

    private void SetDiffShowPart()
    {
        if (currOperateType == ItemOperateType.OperateUse)
        {
            goldObject.SetActive(false);
            winTitle.text = HKI18NDefine.BatchUseTitle;
            SaleNumLabel.text = HKI18NDefine.UseNumTitle;
        }
        else if (currOperateType == ItemOperateType.OperateSale)
        {
            goldObject.SetActive(true);
            winTitle.text = HKI18NDefine.BatchSaleTitle;
            SaleNumLabel.text = HKI18NDefine.SaleNumTitle;
        }
    }

    private void SetAllMinValue()
    {
        SetMinSliderValue();
        SetOtherValueBySliderValue();
    }

    private void SetAllMaxValue()
    {
        SetMaxSliderValue();
        SetOtherValueBySliderValue();
    }

    private void SetMinSliderValue()
    {
        mSliderNum.value = GetSliderPerValue();
    }

    private void SetMaxSliderValue()
    {
        mSliderNum.value = 1;
    }

    /// <summary>
    /// Plus moves up by one item's share; minus moves down only while above one step, so the count
    /// never drops below 1.
    /// </summary>
    private void SetPerValueChange(bool _isPlus)
    {
        if (_isPlus)
        {
            if (mSliderNum.value <= 1)
            {
                mSliderNum.value += GetSliderPerValue();
            }
        }
        else
        {
            if (mSliderNum.value > GetSliderPerValue())
            {
                mSliderNum.value -= GetSliderPerValue();
            }
        }
        SetOtherValueBySliderValue();
    }

    private float GetSliderPerValue()
    {
        // With 4 owned this is 0.25.
        return 1f * DefaultMinValue / DefaultMaxValue;
    }

    private void EventClick_CloseBtn()
    {
        CloseSelf();
    }

    private void EventClick_YesBtn()
    {
        // Reads the typed text; unreadable text counts as 0 and the count is kept within the owned number.
        int itemNum = 0;
        int.TryParse(SaleNum.text.Trim(), out itemNum);
        // The short bound matches the (short) casts below, so counts above 32767 are not cut. With
        // 10 owned and "50" typed, 10 is sent.
        itemNum = Mathf.Min(itemNum, DefaultMaxValue, short.MaxValue);
        // A count of 0 sends nothing and shows a tip instead; the window closes either way.
        if (itemNum > 0)
        {
            if (currOperateType == ItemOperateType.OperateUse)
            {
                HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().reqUseItem(currItemDataL.itemModelId, (short)itemNum);
            }
            else if (currOperateType == ItemOperateType.OperateSale)
            {
                HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().reqSaleItem(currItemDataL.itemModelId, (short)itemNum);
            }
        }
        else
        {
            if (currOperateType == ItemOperateType.OperateUse)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.CanotUseZeroNum, 0);
            }
            else if(currOperateType == ItemOperateType.OperateSale)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.CanotSaleZeroNum, 0);
            }
        }
        
        CloseSelf();
    }

    private void EventClick_CancelBtn()
    {
        CloseSelf();
    }

    private void EventClick_MinBtn()
    {
        SetAllMinValue();
    }

    private void EventClick_MaxBtn()
    {
        SetAllMaxValue();
    }

    private void EventClick_MinusBtn()
    {
        SetPerValueChange(false);
    }

    private void EventClick_PlusBtn()
    {
        SetPerValueChange(true);
    }

    private void EventClick_MinusOnPress(GameObject go, bool _isPress)
    {
        if (_isPress)
        {
            // Cancels any running repeat first so plus and minus never repeat at the same time.
            CancelInvoke();
            EventClick_MinusBtn();
            // After one immediate step, this repeats 0.3 s later and then every 0.1 s until
            // release. The method is named by string, so renaming it means changing this text too.
            InvokeRepeating("EventClick_MinusBtn", 0.3f, 0.1f);
        }
        else
        {
            CancelInvoke();
        }
    }

    private void EventClick_PlusOnPress(GameObject go, bool _isPress)
    {
        if (_isPress)
        {
            CancelInvoke();
            EventClick_PlusBtn();
            InvokeRepeating("EventClick_PlusBtn", 0.3f, 0.1f);
        }
        else
        {
            CancelInvoke();
        }
    }

    private void OnSliderChange()
    {
        // Keeps the slider at least one step up, so the count stays at least 1.
        if (mSliderNum.value < GetSliderPerValue())
        {
            mSliderNum.value = GetSliderPerValue();
        }

        SetOtherValueBySliderValue();
    }

    private void OnInputChange()
    {
        int ret = 1;
        // TryParse writes 0 when the text is not a number, replacing the initial 1; the clamp
        // below then turns that 0 into 1.
        int.TryParse(SaleNum.value, out ret);
        if (ret > DefaultMaxValue)
        {
            ret = DefaultMaxValue;
        }
        else if (ret < 1)
        {
            ret = 1;
        }
        // Maps the count back to a slider position, e.g. 2 of 8 gives 0.25. The call below then
        // rewrites the input with the clamped count.
        mSliderNum.value = (ret * 1f) / DefaultMaxValue;

        SetOtherValueBySliderValue();
    }

    private void CloseSelf()
    {
        // Every close path ends here, including after Confirm.
        HKSingletonMonoBehaviour<HKUIManager>.Instance.CloseWindow(HKUIDefine.WindowType.ItemOperationConfirm, true);
    }
}
