/*
 * Builds and shows a modal dialog for spending diamonds on extra purchases of one resource or
 * chance type. HKUIDiamondBuyTimeTip.SetData creates an HKUIDiamondBuyTimeModel, which reads the
 * player's purchase count, the per-purchase diamond cost and the VIP purchase cap from singleton
 * managers and tables. The model's showType picks which element of the tips array gets the model,
 * and that panel fills its labels. HKUIDiamondBuyTimeBase handles the buy, recharge and close
 * buttons for every panel. HKUIDiamondBuyTime3 adds a quantity picker that is clamped to the
 * remaining purchases.
 */
using GameCoreLib;
using UnityEngine;
using XLua;

public class HKUIDiamondBuyTime1 : HKUIDiamondBuyTimeBase
{
    public UILabel labelSP;
    public UISprite spriteIcon;

    /// <summary>
    /// Only the Sp type fills the energy label and icon; for other types this panel shows just the
    /// base labels.
    /// </summary>
    public override void SetData(HKUIDiamondBuyTimeModel _model)
    {
        base.SetData(_model);

        if (currModel.currType != HKBuySpConfirmUI.styleTypeDefine.Sp)
        {
            return;
        }
        SetSp();
        HKIconManager.SetImage(spriteIcon, HKAtlasDefine.COMMON_ICON_N, CommonTools.GetIconByType(HKTreaSureDefine.TreaSureType.SP), false);
    }

    public void SetSp()
    {
        // Shows the hero's energy over max_energy, e.g. "40/120".
        labelSP.text = string.Format("{0}/{1}", HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.energy, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.max_energy);
    }
}

public class HKUIDiamondBuyTime2 : HKUIDiamondBuyTimeBase
{
}

public class HKUIDiamondBuyTime3 : HKUIDiamondBuyTimeBase
{
    public UIButton m_BtnJian;
    public UIButton m_BtnAdd;
    public UIButton m_BtnMini;
    public UIButton m_BtnMax;
    public UIInput inputBuyNum;

    private int maxBuyNum;

    /// <summary>
    /// Adds the four quantity buttons to the base Awake handlers. All four share OnButtonClick,
    /// which tells them apart through UIButton.current.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        EventDelegate.Add(m_BtnJian.onClick, new EventDelegate.Callback(OnButtonClick));
        EventDelegate.Add(m_BtnAdd.onClick, new EventDelegate.Callback(OnButtonClick));
        EventDelegate.Add(m_BtnMini.onClick, new EventDelegate.Callback(OnButtonClick));
        EventDelegate.Add(m_BtnMax.onClick, new EventDelegate.Callback(OnButtonClick));

        // isMobilePlatform is set to false, so typed input is applied on submit rather than on
        // every change.
        bool isMobilePlatform = false;

        if (isMobilePlatform)
        {
            EventDelegate.Add(inputBuyNum.onChange, new EventDelegate.Callback(InputBuyNumChange));
        }
        else
        {
            EventDelegate.Add(inputBuyNum.onSubmit, new EventDelegate.Callback(InputBuyNumChange));
        }
    }

    public override void SetData(HKUIDiamondBuyTimeModel _model)
    {
        base.SetData(_model);

        // A lastBuyTime of -1 comes from a maxBuyTime of -1, and here it is replaced by a cap of
        // 100 so the picker still has an upper bound.
        maxBuyNum = _model.lastBuyTime;
        if(maxBuyNum == -1)
        {
            maxBuyNum = 100;
        }
        // Starts every opening at a quantity of 1, which also recomputes the cost label for that
        // quantity.
        ChangeNum(1);
    }

    void OnButtonClick()
    {
        // UIButton.current identifies which button fired, so one callback can serve all four.
        UIButton selected = UIButton.current;

        if (selected == m_BtnJian)
        {
            ChangeNum(currBuyNum - 1);
        }
        else if (selected == m_BtnAdd)
        {
            ChangeNum(currBuyNum + 1);
        }
        else if (selected == m_BtnMini)
        {
            ChangeNum(1);
        }
        else if (selected == m_BtnMax)
        {
            ChangeNum(maxBuyNum);
        }
    }

    public void InputBuyNumChange()
    {
        // int.TryParse sets num to 0 when parsing fails, so text such as "abc" ends up at 1
        // through the clamp in ChangeNum.
        int num = 1;
        int.TryParse(inputBuyNum.value, out num);

        ChangeNum(num);
    }

    /// <summary>
    /// Clamps the quantity to the range 1..maxBuyNum, writes it back into the input and reprices
    /// it. Examples: with maxBuyNum 5, an input of 7 becomes 5 and 0 becomes 1. If maxBuyNum is 0
    /// the quantity stays at 1.
    /// </summary>
    void ChangeNum(int num)
    {
        currBuyNum = num;
        if (currBuyNum < 1 || maxBuyNum == 0)
        {
            currBuyNum = 1;
        }
        else if (currBuyNum > maxBuyNum)
        {
            currBuyNum = maxBuyNum;
        }

        // The range passed runs from the next purchase to the last one chosen. For example, with 2
        // already bought and 3 chosen, it passes 3 and 5.
        int needDiamond = DataBaseManager<HKCountDiamondModelManager, table_count_diamond>.GetInstance().GetDaimondById(currModel.currType, currModel.HasBuytimes + 1, currModel.HasBuytimes + currBuyNum);

        // Writing the clamped value back corrects out-of-range or non-numeric text the player
        // typed.
        inputBuyNum.value = currBuyNum.ToString();
        // Picks the first color constant when the player's diamonds cover the cost and the second
        // when they fall short.
        labelNeedDiamond.text = string.Format("[{0}]{1}[-]", currModel.currDiamond >= needDiamond ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_D53448, needDiamond);
    }
}

public class HKUIDiamondBuyTime4 : HKUIDiamondBuyTimeBase
{
    public UILabel m_skillPoint;
    public GameObject m_buyObject;
    public UILabel m_noBuyTips;

    public override void SetData(HKUIDiamondBuyTimeModel _model)
    {
        base.SetData(_model);

        // This panel always buys a fixed amount of 20, which replaces the 1 set by the base
        // SetData.
        currBuyNum = 20;
        m_skillPoint.text = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.skillPoint.ToString();

        int heroVipLevel = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel;
        // Only exactly 0 remaining hides the buy controls. A lastBuyTime of -1 takes the else
        // branch and keeps buying available.
        if (_model.lastBuyTime == 0)
        {
            m_buyObject.SetActive(false);
            m_noBuyTips.gameObject.SetActive(true);
            // Shows the next-VIP hint when there is one, and otherwise a fixed translated message.
            string _addBuyTimeByNextVip = _model.addBuyTimeByNextVIP;
            if (!string.IsNullOrEmpty(_addBuyTimeByNextVip))
            {
                m_noBuyTips.text = _addBuyTimeByNextVip;
            }
            else
            {
                m_noBuyTips.text = HKI18NDefine.Translate_146;
            }
        }
        else
        {
            m_buyObject.SetActive(true);
            m_noBuyTips.gameObject.SetActive(false);
        }
    }
}

/// <summary>
/// Shared panel logic. Subclasses override SetData and Awake, and they must call the base versions
/// so that currModel, currBuyNum and the button handlers are set.
/// </summary>
public class HKUIDiamondBuyTimeBase : MonoBehaviour
{
    public HKUIDiamondBuyTimeModel currModel;
    public UILabel labelTitle;
    public UIButton btnClose;
    public UILabel labelCurrDiamond;
    public UIButton btnRecharge;
    public UILabel labelDes;
    public UILabel labelLastBuyNum;
    public UILabel labelNextBuyVIP;
    public UILabel labelNeedDiamond;
    public UIButton btnBuy;
    public UIButton btnCancle;

    /// <summary>
    /// The quantity sent with a buy request. SetData resets it to 1, and subclasses may change it
    /// afterwards.
    /// </summary>
    public int currBuyNum;

    public virtual void Awake()
    {
        // btnClose is required, while btnCancle is wired only when the panel has one assigned.
        UIEventListener.Get(btnClose.gameObject).onClick += OnCloseWin;


        if (null != btnCancle)
        {
            UIEventListener.Get(btnCancle.gameObject).onClick += OnCloseWin;
        }

        EventDelegate.Add(btnBuy.onClick, new EventDelegate.Callback(OnBtnClick));
        EventDelegate.Add(btnRecharge.onClick, new EventDelegate.Callback(OnBtnClick));
    }

    void OnCloseWin(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DiamondBuyTimeTip,true);
    }

    void OnBtnClick()
    {
        UIButton selected = UIButton.current;

        // The cailiao type always requests exactly one purchase and passes the model's param.
        // Every other type sends currBuyNum with a param of 0.
        if (selected == btnBuy)
        {
            if (currModel.currType == HKBuySpConfirmUI.styleTypeDefine.cailiao)
            {
                HKRequestManager.getInstance().reqDiamondBuy((byte)currModel.currType, 1, currModel.param);
            }
            else
            {
                HKRequestManager.getInstance().reqDiamondBuy((byte)currModel.currType, currBuyNum, 0);
            }
            // The window closes right after the request is sent, without waiting for any reply.
            OnCloseWin(null);
        }
        else if (selected == btnRecharge)
        {
            // Recharge opens another window and leaves this one open.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RechargeWindow,false);
        }
    }


    public void ResetDiamond()
    {
        labelCurrDiamond.text = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond.ToString();
    }

    public virtual void SetData(HKUIDiamondBuyTimeModel _model)
    {
        // The quantity is reset to 1 before any subclass override runs, so each override sees a
        // fresh state.
        currModel = _model;
        currBuyNum = 1;

        // The panel makes itself visible. ResetState on the window hides the others before this
        // runs.
        this.gameObject.SetActive(true);

        ResetDiamond();

        labelTitle.text = currModel.title;

        // labelDes is optional on some panel prefabs.
        if (null != labelDes)
        {
            labelDes.text = currModel.des;
        }

        labelNeedDiamond.text = string.Format("[{0}]{1}[-]", currModel.currDiamond >= currModel.needDiamond ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_D53448, currModel.needDiamond);
        labelLastBuyNum.text = currModel.lastBuyTime.ToString();
        labelNextBuyVIP.text = currModel.addBuyTimeByNextVIP;
    }

    public virtual void OnClose()
    {
        this.gameObject.SetActive(false);
    }

}

/// <summary>
/// A snapshot of one purchase type taken when the window opens. Cost and limits are read once and
/// are only refreshed when a new model is built.
/// </summary>
public class HKUIDiamondBuyTimeModel
{
    public HKBuySpConfirmUI.styleTypeDefine currType;
    public int param;
    public int showType;
    public string title;

    private int hasBuyTimes;
    public int needDiamond;
    public string des ;

    public int maxBuyTime;
    public string addBuyTimeByNextVIP;

    /// <summary>
    /// Each assignment looks up the cost of the next purchase (count + 1), so needDiamond always
    /// follows the count. A table result of -1 is stored as 0.
    /// </summary>
    public int HasBuytimes
    {
        get { return hasBuyTimes; }
        set
        {
            hasBuyTimes = value;

            needDiamond = DataBaseManager<HKCountDiamondModelManager, table_count_diamond>.GetInstance().GetDiamondById(currType, hasBuyTimes + 1);
            if (needDiamond == -1) {
                needDiamond = 0;
            }
        }
    }
    
    /// <summary>
    /// Returns the purchases still allowed, e.g. a maximum of 5 with 2 bought gives 3. A maxBuyTime
    /// of -1 is passed through as -1 instead of being subtracted.
    /// </summary>
    public int lastBuyTime
    {
        get
        {
            if (maxBuyTime == -1)
            {
                return -1;
            }

            return maxBuyTime - HasBuytimes;
        }
    }

    public int currDiamond
    {
        get
        {
            return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond;
        }
    }

    /// <summary>
    /// The model is complete once the constructor returns, because SetData runs here.
    /// </summary>
    public HKUIDiamondBuyTimeModel(HKBuySpConfirmUI.styleTypeDefine _type, int _param)
    {
        currType = _type;
        param = _param;

        SetData();
    }

    void SetData()
    {
        // Each case sets HasBuytimes before building des, so the needDiamond shown in the text is
        // already the cost of the next purchase. The Dungeon_match, Dungeon_refreshMatch and
        // default cases set nothing, which leaves showType at 0 and needDiamond at 0.
        switch (currType)
        {
            case HKBuySpConfirmUI.styleTypeDefine.Dice:
                showType = 2;
                title = "Tips";
                HasBuytimes = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.QueromitDice_buyNum;
                des = string.Empty;
                break;
            case HKBuySpConfirmUI.styleTypeDefine.ShiLian:
                showType = 1;
                title = "Tips";
                HasBuytimes = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().Data.HasBuytimes;
                des = string.Format("Chance reset at 5 o'clock\n Spend {0} diamond to purchase 1 chance?" ,needDiamond); 
                break;
            case HKBuySpConfirmUI.styleTypeDefine.Sp:
                showType = 0;
                title = "Purchase stamina";
                HasBuytimes = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Sp_buyNum;
                des = string.Format("Stamina recovers by {1} every {0} min" ,HKGameParam.onlineminutebase,HKGameParam.onlineminutesp);
                break;
            case HKBuySpConfirmUI.styleTypeDefine.Dungeon_match:
                break;
            case HKBuySpConfirmUI.styleTypeDefine.Dungeon_refreshMatch:
                break;
            case HKBuySpConfirmUI.styleTypeDefine.LadderFightCount:
                showType = 1;
                title = "Tips";
                HasBuytimes = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.LadderFightCount_BuyNum;
                des = string.Format("Chance reset at 5 o'clock\n Spend {0} diamond to purchase 1 chance?", needDiamond);
                break;
            case HKBuySpConfirmUI.styleTypeDefine.SkillPoint:
                showType = 3;
                title = "Purchase Skill Point";
                HasBuytimes = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.skillpoint_buyNum;
                des = HKI18NDefine.Translate_130;
                break;
            case HKBuySpConfirmUI.styleTypeDefine.pvp:
                showType = 1;
                title = "Tips";
                HasBuytimes = HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance().hasBuyNum;
                des = string.Format("Chance reset at 5 o'clock\n Spend {0} diamond to purchase 1 chance?",needDiamond);
                break;
            case HKBuySpConfirmUI.styleTypeDefine.SaoDangQuan:
                showType = 0;
                title = "Purchase Purge Ticket";
                HasBuytimes = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Sp_buyNum;
                des = string.Empty;
                break;
            case HKBuySpConfirmUI.styleTypeDefine.cailiao:
                showType = 1;
                // The activity row is looked up by param, so the cailiao type needs a valid
                // activity id in param.
                table_activity act = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetActivityById(param);
                title = string.Format("Purchase {0} entry chance", act.name_i18n);
                HasBuytimes = HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance().GetBuyNumById(param);
                des = string.Format("Chance reset at 5 o'clock\n Spend {0} diamond to purchase 1 chance?", needDiamond);
                break;
            default:
                break;
        }

         // maxBuyTime has to be set before GetAddBuyTimeByNextVIP, which reads lastBuyTime and
         // maxBuyTime.
         maxBuyTime = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetBuyMaxTimeByCurrLevel(currType);

        addBuyTimeByNextVIP = GetAddBuyTimeByNextVIP();
    }

    /// <summary>
    /// Returns the extra purchases the next VIP level allows, e.g. 8 at the next level against 5
    /// now gives "extra 3". It returns an empty string when the count is -1 or there is no next
    /// level.
    /// </summary>
    string GetAddBuyTimeByNextVIP()
    {
        int nextVipMaxBuyTime;

        if (lastBuyTime == -1)
        {
            return string.Empty;
        }

        table_vip nextCopyQuanVIP = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetNextBuyTimeByType(currType, out nextVipMaxBuyTime);

        if (nextCopyQuanVIP == null)
        {
            return string.Empty;
        }

        int num = nextVipMaxBuyTime - maxBuyTime;

        return string.Format("VIP{0} can have extra {1} chance(s) ", nextCopyQuanVIP.vip_level, num);
    }
}

[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.DiamondBuyTimeTip, LayerType = WindowLayerType.ModalWindow)]
public class HKUIDiamondBuyTimeTip : HKUIWindowBase
{
    public GameObject closeObj;
    /// <summary>
    /// The order of the tips array must match showType, from 0 to 3. ResetSP casts element 0 to
    /// HKUIDiamondBuyTime1.
    /// </summary>
    public HKUIDiamondBuyTimeBase[] tips;
    public HKBuySpConfirmUI.styleTypeDefine currType;
    private int currParam;
    
    public void Awake()
    {
        UIEventListener.Get(closeObj).onClick += OnCloseWin;

        // Only tips that are active in the hierarchy at this point get their Awake called here.
        for (int i = 0; i < tips.Length; i++)
        {
            if(tips[i].gameObject.activeInHierarchy)
            tips[i].Awake();
        }
    }

    void OnCloseWin(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DiamondBuyTimeTip, true);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Hides any panel that was left active before SetData shows the one for the new type.
        ResetState();
        // A VIP level change rebuilds the model with the stored type and param.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<int>(this, HKDispatcherEventDefine.Global_vip_level_change,delegate(int obj)
        {
            SetData(currType, currParam);
        });
    }

    public override void OnClose()
    {
        base.OnClose();
        // Removes the VIP listener added in OnOpen so it doesn't keep rebuilding a closed window.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.Global_vip_level_change);
    }

    public void SetData(HKBuySpConfirmUI.styleTypeDefine _type, int _param = 0)
    {
        currType = _type;
        currParam = _param;

        HKUIDiamondBuyTimeModel model = new HKUIDiamondBuyTimeModel(_type, _param);
        // showType is used directly as the index into tips, so a tips array shorter than 4 fails
        // for types that use higher indexes.
        tips[model.showType].SetData(model);
    }

    /// <summary>
    /// Rebuilds the panel only if it still shows the given type. SetData is called with the default
    /// param of 0, so currParam becomes 0 as well.
    /// </summary>
    public void ResetData(HKBuySpConfirmUI.styleTypeDefine _type)
    {
        if (currType != _type)
        {
            return;
        }

        SetData(_type);
    }

    public void ResetSP()
    {
        if (currType != HKBuySpConfirmUI.styleTypeDefine.Sp)
        {
            return;
        }

        ((HKUIDiamondBuyTime1)tips[0]).SetSp();
    }

    /// <summary>
    /// Refreshes the diamond label on each active panel, e.g. after a purchase or a recharge.
    /// </summary>
    public void ResetDiamond()
    {
        for (int i = 0; i < tips.Length; i++)
        {
            if(tips[i].gameObject.activeInHierarchy)
            tips[i].ResetDiamond();
        }
    }

    /// <summary>
    /// Hides each panel that is currently active by calling its OnClose.
    /// </summary>
    public void ResetState()
    {
        for (int i = 0; i < tips.Length; i++)
        {
            if (tips[i].gameObject.activeInHierarchy)
                tips[i].OnClose();
        }
    }
}
