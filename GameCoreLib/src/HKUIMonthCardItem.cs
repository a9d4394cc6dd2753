/*
 * Drives one month-card entry in the recharge UI from a table_recharge_shop row. SetData fills
 * labels, icon, colors and one background set from the row, and treats a duration above 366 days
 * as a lifetime card. SetBtnState then chooses between a price button, a claim button and a
 * received flag from LastDays and HasReceived. The click handler follows the same split, claiming
 * when bought but unclaimed and otherwise starting a purchase. The row is kept in Data, so the
 * handler acts on the state passed in the most recent SetData.
 */
using UnityEngine;
using GameCoreLib;

public class HKUIMonthCardItem : MonoBehaviour
{
    public UILabel cardTitle;
    public UILabel cardFanli;
    public UISprite cardSprite;



    public UILabel diamonCountLiji;

    public UILabel diamondCountDaily;
    public UILabel diamondCountAll;
    public GameObject allCountReceive;


    public HKUINativeComponent receiveFx;//光效

    public UIButton receiveBtn;
    public UILabel btnTitle;
    public GameObject receivedFlag;

    public UILabel belowBtnDes;

    public UILabel pageBottomDes;

    public GameObject yuekaBgs;
    public GameObject jikaBgs;
    public GameObject zhongshenkaBgs;

    public UILabel jikeHuodeLabel;
    public GameObject rewardObj;

    /// <summary>
    /// Set only by SetData and read by SetBtnState and the click handler, so SetData must have run
    /// before the button is clicked.
    /// </summary>
    table_recharge_shop Data;

    //永久月卡判定界限
    int YongjiukaMax = 366;

    // Use this for initialization
    void Start()
    {
        receiveFx.Init();

        // Registered once in Start; later SetData calls reuse the same handler and only swap Data.
        EventDelegate.Add(receiveBtn.onClick, EventClick_receiveBtn);
    }

    /// <summary>
    /// 设置条目数据
    /// </summary>
    public void SetData(table_recharge_shop _data)
    {
        // A null row leaves the item showing whatever was set before.
        if (_data == null)
        {
            return;
        }

        Data = _data;

        string diamonStr = Data.name_i18n;

        // On iPhone builds the row with id 10 gets a fixed English title instead of its localized
        // name.
        if (Data.id == 10 && Application.platform == RuntimePlatform.IPhonePlayer)
        {
            diamonStr = "250 Diamonds";
        }

        cardTitle.text = diamonStr;

        diamonCountLiji.text = Data.ShowDiamond.ToString();
        diamondCountDaily.text = Data.ExtraDiamond.ToString();

        HKIconManager.SetImage(cardSprite, HKAtlasDefine.ITEM_ICON_N, Data.icon, false);

        if (Data.days > YongjiukaMax)
        {
            diamondCountAll.text = string.Empty;
            allCountReceive.gameObject.SetActive(false);
            cardFanli.text = HKI18NDefine.MonthCardYongjiuFuli;
        }
        else
        {
            // The total is daily extra times duration, for example 10 per day over 30 days shows
            // 300.
            diamondCountAll.text = (Data.ExtraDiamond * Data.days).ToString();
            allCountReceive.gameObject.SetActive(true);
            cardFanli.text = string.Format(HKI18NDefine.MonthCardFanli,Data.return_multiple);
        }


        //底部统计


        if (pageBottomDes != null)
        {
            // The bottom text comes from the month card manager's daily diamond figure, so it is
            // the same on every item.
            pageBottomDes.text = string.Format(HKI18NDefine.MonthCardAllTips, HKSingletonMonoBehaviour<HKMonthCardDataManager>.GetInstance().GetDailyDiamonCard());
        }

        // All three background sets and the return label are hidden first; ids 10, 11 and 12 then
        // enable exactly one set, and any other id shows none. Only id 12 shows the return label,
        // so the text set above stays hidden for the others.
        yuekaBgs.SetActive(false);
        jikaBgs.SetActive(false);
        zhongshenkaBgs.SetActive(false);

        cardFanli.gameObject.SetActive(false);

        if (Data.id == 10)
        {
            cardTitle.color = new Color(200.0f / 255.0f, 232.0f / 255.0f, 240.0f / 255.0f, 1);
            cardFanli.color = new Color(45.0f / 255.0f, 166.0f / 255.0f, 255.0f / 255.0f, 1);
            jikeHuodeLabel.color = new Color(199.0f / 255.0f, 233.0f / 255.0f, 229.0f / 255.0f, 1);
            yuekaBgs.SetActive(true);
        }
        else if (Data.id == 11)
        {
            cardTitle.color = new Color(200.0f / 255.0f, 232.0f / 255.0f, 240.0f / 255.0f, 1);
            cardFanli.color = new Color(153.0f / 255.0f, 173.0f / 255.0f, 229.0f / 255.0f, 1);
            jikeHuodeLabel.color = new Color(199.0f / 255.0f, 233.0f / 255.0f, 229.0f / 255.0f, 1);
            jikaBgs.SetActive(true);
        }
        else if (Data.id == 12)
        {
            cardTitle.color = new Color(233.0f / 255.0f, 229.0f / 255.0f, 185.0f / 255.0f, 1);
            cardFanli.color = new Color(233.0f / 255.0f, 229.0f / 255.0f, 185.0f / 255.0f, 1);
            jikeHuodeLabel.color = new Color(233.0f / 255.0f, 229.0f / 255.0f, 185.0f / 255.0f, 1);
            zhongshenkaBgs.SetActive(true);

            cardFanli.gameObject.SetActive(true);
        }
        SetBtnState();
    }

    /// <summary>
    /// 设置领取按钮状态
    /// </summary>
    void SetBtnState()
    {
        string punctuation = string.Empty;
        // Currency suffix: "$" for otherArea, empty for TaiWan, and it stays empty for any other
        // area value.
        HKDarkTowerDefine.DifferentArea area = HKSingletonInst<HKDifferentAreaManager>.GetInstance().Area;

        switch (area)
        {
            case HKDarkTowerDefine.DifferentArea.otherArea:
                punctuation = "$";
                break;
            case HKDarkTowerDefine.DifferentArea.TaiWan:
                punctuation = string.Empty;
                break;
        }

        //有剩余天数，说明购买了
        if (Data.LastDays > 0)
        {
            //未领取
            if (!Data.HasReceived)
            {
                // Bought and not yet claimed: the button shows the claim text with the glow on and
                // the received flag hidden.
                btnTitle.text = HKI18NDefine.canReceiveText;
                receiveFx.gameObject.SetActive(true);
                receivedFlag.gameObject.SetActive(false);
                receiveBtn.gameObject.SetActive(true);
            }
            else
            {
                // Already claimed today: the button is hidden and only the received flag shows.
                receivedFlag.gameObject.SetActive(true);
                receiveFx.gameObject.SetActive(false);
                receiveBtn.gameObject.SetActive(false);
            }

            // Below the button a lifetime card shows the lifetime label; a timed card shows its
            // remaining days.
            if (Data.days > YongjiukaMax)
            {
                belowBtnDes.text = HKI18NDefine.MonthCardZhongshen;
            }
            else
            {
                belowBtnDes.text = string.Format(HKI18NDefine.MonthCardShengDays, Data.LastDays);
            }

        }
        else
        {
            // Not bought: the button shows the price followed by the suffix, for example Money 30
            // in otherArea reads "30$".
            btnTitle.text = string.Format("{0}{1}", Data.Money, punctuation);
            receiveFx.gameObject.SetActive(false);
            receivedFlag.gameObject.SetActive(false);
            receiveBtn.gameObject.SetActive(true);

            if (Data.days > YongjiukaMax)
            {
                belowBtnDes.text = HKI18NDefine.MonthCardZhongshen;
            }
            else
            {
                // For an unbought timed card the text gives the card's full duration, not
                // remaining days.
                belowBtnDes.text = string.Format(HKI18NDefine.MonthCardLastDays, Data.days);
            }
        }

    }


    #region 事件监听

    /// <summary>
    /// 领取按钮
    /// </summary>
    void EventClick_receiveBtn()
    {
        // UIButton.current filters out clicks from other buttons. Bought and unclaimed sends a
        // claim with view_order, not id; bought and already claimed does nothing; unbought starts
        // a purchase with the id as a string. No local state changes here, so the display updates
        // only when SetData runs again.
        if (UIButton.current == receiveBtn)
        {
            //已经购买过

            if (Data.LastDays > 0)
            {
                //没领过
                if (!Data.HasReceived)
                {
                    //领取月卡
                    HKRequestManager.getInstance().ReceiveMoonCard(Data.view_order);
                }

            }
            //没有购买过
            else
            {
                //购买月卡
                HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().OnBuy(Data.id.ToString());
            }
        }
    }
    #endregion
}
