/*
 * Runs a confirm dialog for buying a chosen quantity of an item with diamonds, and only the Dice
 * type is actually handled. On each enable, SetHasNum loads the remaining purchase count and
 * OnEnable fills in the per-unit price, the message and the starting quantity of 1. Start wires
 * every button to OnBtnClick and the slider to OnSliderChange, which keep BuyNum, the slider, the
 * quantity label and the total-cost label in step. The callBack reports 1 after a purchase request
 * is sent and 3 when the dialog closes without buying.
 */
using System;
using UnityEngine;

public class HKBuySpConfirmUI : MonoBehaviour
{
    public UILabel l_VipTips;
    public UILabel l_CloseTips;
    public UILabel l_GaiMai;
    public UILabel l_GaiMai_Num;
    public UILabel l_XiaoHao;
    public UISprite s_XiaoHao;
    public UILabel l_XiaoHao_Num;
    public UIButton b_ZuiXiao;
    public UIButton b_ZuiDa;
    public UIButton b_Jia;
    public UIButton b_Jian;
    public UIButton b_Close;
    public UISlider m_sliderNum;
    /// <summary>
    /// Remaining purchasable count, set only by SetHasNum; stays at its last value for non-Dice
    /// types.
    /// </summary>
    private int hasNum;
    public GameObject bgMask;
    public styleTypeDefine styleType;
    public UIButton buyBtn;
    public UILabel msgLabel;
    public Action<int> callBack;
    /// <summary>
    /// Diamond price of one unit, looked up in OnEnable; the total cost shown and checked is
    /// needValue * BuyNum.
    /// </summary>
    public int needValue;
    private int buyNum = 1;

    public HKBuySpConfirmUI()
    {
    }

    private void OnBgClick(GameObject go)
    {
        this.OnClick();
    }

    /// <summary>
    /// Shared handler for all six buttons; NGUI's UIButton.current tells which button raised the
    /// click.
    /// </summary>
    private void OnBtnClick()
    {
        UIButton current = UIButton.current;
        if (current == this.buyBtn)
        {
            // The purchase is refused locally when the hero's diamonds cannot cover the total,
            // e.g. 3 units at 20 each need 60.
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond() < (this.needValue * this.BuyNum))
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Insufficient diamond");
            }
            else
            {
                // The enum is sent as its ordinal byte, so Dice goes out as 1.
                HKRequestManager.getInstance().reqDiamondBuy((byte) this.styleType, this.BuyNum, 0);
                base.gameObject.SetActive(false);
                if (this.callBack != null)
                {
                    this.callBack(1);
                }
            }
        }
        else if (current == this.b_Jia)
        {
            if (this.BuyNum < this.HasNum)
            {
                this.BuyNum++;
                this.l_GaiMai_Num.text = this.BuyNum.ToString();
                // The slider moves one step of 1/HasNum, so with HasNum 4 each press adds 0.25.
                this.m_sliderNum.value += 1f / (float) this.HasNum;
                this.l_XiaoHao_Num.text = (this.BuyNum * this.needValue).ToString();
            }
        }
        else if (current == this.b_Jian)
        {
            // BuyNum never drops below 1 because of its setter, so this test always passes and
            // decrementing from 1 leaves BuyNum at 1.
            if (this.BuyNum > 0)
            {
                this.BuyNum--;
                this.l_GaiMai_Num.text = this.BuyNum.ToString();
                this.m_sliderNum.value -= 1f / (float) this.HasNum;
                this.l_XiaoHao_Num.text = (this.BuyNum * this.needValue).ToString();
            }
        }
        else if (current == this.b_ZuiDa)
        {
            // When HasNum is 0, the setter turns this into 1.
            this.BuyNum = this.HasNum;
            this.l_GaiMai_Num.text = this.BuyNum.ToString();
            this.m_sliderNum.value = 1f;
            this.l_XiaoHao_Num.text = (this.BuyNum * this.needValue).ToString();
        }
        else if (current == this.b_ZuiXiao)
        {
            if (this.HasNum > 0)
            {
                this.BuyNum = 1;
                this.l_GaiMai_Num.text = this.BuyNum.ToString();
                this.m_sliderNum.value = 1f / (float) this.HasNum;
                this.l_XiaoHao_Num.text = (this.BuyNum * this.needValue).ToString();
            }
            else
            {
                // The setter raises this 0 to 1, while the cost label is still set to "0".
                this.BuyNum = 0;
                this.m_sliderNum.value = 0f;
                this.l_XiaoHao_Num.text = "0";
            }
        }
        else if (current == this.b_Close)
        {
            this.OnClick();
        }
    }

    private void OnClick()
    {
        base.gameObject.SetActive(false);
        if (this.callBack != null)
        {
            this.callBack(3);
        }
    }

    /// <summary>
    /// Runs every time the dialog is shown, so the count and price are reloaded on each open.
    /// </summary>
    private void OnEnable()
    {
        this.SetHasNum();
        if (this.styleType == styleTypeDefine.Dice)
        {
            // The price is looked up for the next purchase, which is the count already bought plus
            // 1; a result of -1 is treated as the daily limit.
            this.needValue = DataBaseManager<HKCountDiamondModelManager, table_count_diamond>.GetInstance().GetDiamondById(styleTypeDefine.Dice, (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.QueromitDice_buyNum + 1));
            int dataNumByType = DataBaseManager<HKCountDiamondModelManager, table_count_diamond>.GetInstance().GetDataNumByType(styleTypeDefine.Dice);
            if ((this.needValue == -1) || (this.HasNum <= 0))
            {
                this.msgLabel.text = $"[c7e8ef]You have reached purchase limit of today.【Purchased [77e8ef]{HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.QueromitDice_buyNum}[-] times today】[-]";
            }
            else
            {
                // The buy button is switched on only here and is never switched off in this class.
                this.buyBtn.gameObject.SetActive(true);
                this.msgLabel.text = $"Current VIP{HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel} purchasable: {this.HasNum}/{DataBaseManager<HKVipDataManager, table_vip>.GetInstance().HeroModel.count_mishi_buy}";
            }
            this.l_GaiMai_Num.text = "1";
            this.BuyNum = 1;
            this.m_sliderNum.value = 1f / ((float) this.HasNum);
            this.l_XiaoHao_Num.text = (this.BuyNum * this.needValue).ToString();
        }
        else
        {
            // Any type other than Dice closes the dialog at once and reports 3.
            this.OnClick();
        }
    }

    private void OnSliderChange()
    {
        HKDebug.Log(string.Empty + this.m_sliderNum.value);
        // The slider fraction is mapped to a count by flooring: with HasNum 5, 0.5 gives
        // floor(2.5) = 2, values of 1 or more are capped at 5, and 0.1 gives 0, which the setter
        // raises to 1.
        this.BuyNum = (Mathf.FloorToInt(this.m_sliderNum.value * this.HasNum) > this.HasNum) ? this.HasNum : Mathf.FloorToInt(this.m_sliderNum.value * this.HasNum);
        this.l_GaiMai_Num.text = this.BuyNum.ToString();
        this.l_XiaoHao_Num.text = (this.BuyNum * this.needValue).ToString();
    }

    private void SetHasNum()
    {
        if (this.styleType == styleTypeDefine.Dice)
        {
            this.hasNum = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.RemainBuyNumber;
        }
        else
        {
            HKDebug.Error("其它商品类型尚未定义");
        }
    }

    private void Start()
    {
        // Handlers are registered once here, not in OnEnable, so they are not added again when the
        // dialog is reopened.
        this.l_VipTips.text = HKI18ColorsExtensions.ToGreyolor(HKI18NDefine.Buy_Vip_Tips);
        this.l_CloseTips.text = HKI18ColorsExtensions.ToGreyolor("Tap anywhere to close");
        EventDelegate.Add(this.buyBtn.onClick, new EventDelegate.Callback(this.OnBtnClick));
        EventDelegate.Add(this.b_ZuiXiao.onClick, new EventDelegate.Callback(this.OnBtnClick));
        EventDelegate.Add(this.b_ZuiDa.onClick, new EventDelegate.Callback(this.OnBtnClick));
        EventDelegate.Add(this.b_Jia.onClick, new EventDelegate.Callback(this.OnBtnClick));
        EventDelegate.Add(this.b_Jian.onClick, new EventDelegate.Callback(this.OnBtnClick));
        EventDelegate.Add(this.b_Close.onClick, new EventDelegate.Callback(this.OnBtnClick));
        EventDelegate.Add(this.m_sliderNum.onChange, new EventDelegate.Callback(this.OnSliderChange));
        UIEventListener.Get(this.bgMask).onClick += new UIEventListener.VoidDelegate(this.OnBgClick);
    }

    /// <summary>
    /// Any value of 0 or less is stored as 1, so BuyNum is always at least 1.
    /// </summary>
    public int BuyNum
    {
        get
        {
            return this.buyNum;
        }
        set
        {
            if (value <= 0)
            {
                this.buyNum = 1;
            }
            else
            {
                this.buyNum = value;
            }
        }
    }

    public int HasNum =>
        this.hasNum;

    /// <summary>
    /// Values are ordinals from 0 to 20 and are cast to byte for the purchase request, so
    /// reordering them changes what is sent.
    /// </summary>
    public enum styleTypeDefine
    {
        None,
        Dice,
        ShiLian,
        Sp,
        GuildBoss,
        PVPVigor,
        SkillPoint,
        Gold,
        GuildBossRelive,
        MoRi,
        Rift,
        LadderFightCount,
        Dungeon_match,
        pvp,
        SaoDangQuan,
        TanLanCaveNum,
        RiftInfernal,
        Dungeon_refreshMatch,
        cailiao,
        RiftNoble,
        ShenZhuang
    }
}
