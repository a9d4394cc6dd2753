/*
 * Shows the results of a multi-draw recruit as a grid of rewards revealed one at a time, then
 * offers buttons to draw again or close. OpenUI records the draw type, sets the button label,
 * currency bar and cost text, and then calls SetGridValue. SetGridValue fills grid items hidden
 * and appends them to show. ShowStart then reveals them on chained 0.2-second timers, handing
 * featured mercenaries to the parent window's showUI and waiting for it to call back. When the
 * last item is revealed, the buttons appear and owned mercenaries are switched to their chip
 * display. The show list and the showNum counter carry state between these steps.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;
using XLua;

[Hotfix]
public class HKMercenRecruitTenDetail : MonoBehaviour
{
    public UIGrid grid;
    public GameObject wrapItemPrefab;
    public UIButton btnAgain;
    public UILabel btnAgainLabel;
    public UIButton btnClose;
    public UILabel labelAgainCoin;
    public UISprite spriteAgainCoin;

    public delegate void OnTenItemClickDelegate(HKMercenRecruitTenItem _item);
    public OnTenItemClickDelegate OnTenItemClick = null;

    public delegate void OnUICloseDelegate();
    public OnUICloseDelegate onUIClose = null;

    /// <summary>
    /// Its treasureDefineList is cleared and refilled on every OpenUI, so the bar shows only the
    /// currency of the current draw type.
    /// </summary>
    public HKTreaSureManager treasureManager;
    public HKMercenRecruitWindow parentsWindow;
    public GameObject btns;

    public UISprite DestinyIcon;

    /// <summary>
    /// Draw type from the last OpenUI; it decides whether btnAgain requests one draw or ten.
    /// </summary>
    int currType;

    //  当前显示列表
    List<GameObject> show = new List<GameObject>();
    /// <summary>
    /// Number of items in show not yet revealed; ShowStart counts it down to zero.
    /// </summary>
    int showNum;

    void Awake()
    {
        // Both buttons share OnBtnClick, which tells them apart through UIButton.current.
        EventDelegate.Add(btnAgain.onClick, OnBtnClick);
        EventDelegate.Add(btnClose.onClick, OnBtnClick);
    }

    void OnBtnClick()
    {
        UIButton _button = UIButton.current;
        if (_button == btnAgain)
        {
            // The VIP type repeats a single draw; every other type repeats a ten draw, matching
            // the "1x more" or "10x more" label set in OpenUI.
            if (currType == HKDestinyDefine.lotteryVIPType)
            {
                HKMercenRecruitManager.GetInstance().RequestDestinyOne(currType);
            }

            else
            {
                HKMercenRecruitManager.GetInstance().RequestDestinyTen(currType);
            }
        }
        else if (_button == btnClose)
        {
            // The panel is hidden before onUIClose runs; the recruit window assigns OnOpenUIClose
            // here, which brings its chest area and currency bar back.
            this.gameObject.SetActive(false);
            if (onUIClose != null)
            {
                onUIClose();
            }
        }
    }

    public void OpenUI(List<RewardItem> _list, int _type)
    {

        // Clearing show stops a new result set from appending to the previous one.
        show.Clear();
        btns.SetActive(false);
        this.gameObject.SetActive(true);
        this.currType = _type;
        if (currType == HKDestinyDefine.lotteryVIPType)
        {
            btnAgainLabel.text = "1x more";
        }
        else
        {
            btnAgainLabel.text = "10x more";
        }

        treasureManager.treasureDefineList.Clear();
        if (currType == HKDestinyDefine.lotteryGoldType)
        {
            treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
        }
        else
        {
            treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
        }
        treasureManager.Refresh();

        int coin = HKMercenRecruitManager.GetInstance().GetExtractCoin(currType, false);

        // The gold value read here is replaced in both branches below: gold for the gold type,
        // diamonds for every other type.
        int myCoin = HKSpriteManager.GetInstance().Hero.Data.gold;
        if (currType == HKDestinyDefine.lotteryGoldType)
        {
            myCoin = HKSpriteManager.GetInstance().Hero.Data.gold;
        }
        else
        {
            myCoin = HKSpriteManager.GetInstance().Hero.Data.Diamond;
        }

        // Only the diamond type swaps the cost label for DestinyIcon; gold and VIP show the
        // numeric cost.
        if (_type == HKDestinyDefine.lotteryDiamondType)
        {
            labelAgainCoin.gameObject.SetActive(false);
            DestinyIcon.gameObject.SetActive(true);
        }
        else
        {
            labelAgainCoin.gameObject.SetActive(true);
            DestinyIcon.gameObject.SetActive(false);
        }



        // The colour comes from comparing owned currency with the cost. The format puts the colour
        // in {1} and the formatted cost in {0}, giving NGUI markup of the form
        // "[colour]x<cost>[-]".
        string color = CommonTools.GetColorStrForCompare(myCoin, coin);
        labelAgainCoin.text = string.Format("[{1}]x{0}[-]", CommonTools.ItemValueFormat(coin), color);

        var treaSureType = HKMercenRecruitManager.GetInstance().GetExtractIconType(_type);
        HKIconManager.SetImage(spriteAgainCoin, HKAtlasDefine.COMMON_ICON_N, CommonTools.GetIconByType(treaSureType));


        SetGridValue(_list);
    }

    public void SetGridValue(List<RewardItem> _list)
    {
        if (_list.Count > 0)
        {

            // The reusable child list is fetched once, each entry is taken through GetNewItemObj
            // with wrapItemPrefab, and afterwards the list goes to UnActiveUnuseItem.
            List<GameObject> item = HKNGUIGridTools.GetInstance().GetCanUseItemList(grid.gameObject);

            for (int i = 0; i < _list.Count; i++)
            {
                GameObject obj = HKNGUIGridTools.GetInstance().GetNewItemObj(item, grid.gameObject, wrapItemPrefab);
                HKDestinyItem temp = obj.GetComponent<HKDestinyItem>();
                temp.SetData(_list[i]);
                temp.OnItemClick = OnItemClick;
                // Items start hidden so that ShowStart can reveal them one by one after Reposition
                // has laid out the grid.
                obj.SetActive(false);
                show.Add(obj);
            }
            HKNGUIGridTools.GetInstance().UnActiveUnuseItem(item);
            grid.Reposition();

        }
        // If show is empty, showNum is 0, ShowStart does nothing, and btns stays hidden from
        // OpenUI.
        showNum = show.Count;
        ShowStart();

    }

    void ShowStart()
    {
        if (showNum > 0)
        {
            vp_Timer.In(0.2f, delegate ()
            {
                // The index show.Count - showNum walks the list in order. With 10 items, showNum
                // 10 gives index 0, and showNum 9 gives index 1. That is why showNum is
                // decremented only after the component is read.
                show[show.Count - showNum].SetActive(true);

                if (show[show.Count - showNum].GetComponent<TweenScale>() != null)
                {
                    show[show.Count - showNum].GetComponent<TweenScale>().PlayForward();
                }
                HKDestinyItem temp = show[show.Count - showNum].GetComponent<HKDestinyItem>();
                showNum--;
                // There are three outcomes. Without is_show == 1, or with an empty avatar, the
                // chain continues at once. Otherwise showUI displays the mercenary, and the chain
                // continues only when showUI invokes the callback.
                if (temp.currData._mercenData.is_show != 1)
                {
                    if (showNum > 0)
                    {
                        ShowStart();
                    }
                    else
                    {
                        btns.SetActive(true);
                        TransformIntoFragments();
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(temp.currData.ItemModelData.avatar))
                    {
                        if (showNum > 0)
                        {
                            ShowStart();
                        }
                        else
                        {
                            btns.SetActive(true);
                            TransformIntoFragments();
                        }
                    }
                    else
                    {
                        parentsWindow.showUI.SetMercenData(temp, delegate ()
                        {
                            if (showNum > 0)
                            {
                                ShowStart();
                            }
                            else
                            {
                                btns.SetActive(true);
                                TransformIntoFragments();
                            }
                        }, true);
                    }
                }
            });
        }
    }

    /// <summary>
    /// Every revealed item whose mercenary is already owned has its data replaced by the model's
    /// chip id and chip_num, then shows its description.
    /// </summary>
    void TransformIntoFragments()
    {
        if (show.Count > 0)
        {
            for (int i = 0; i < show.Count; i++)
            {
                HKDestinyItem temp = show[i].GetComponent<HKDestinyItem>();
                if (temp.currData.TheMercenIsHas())
                {
                    temp.SetData(temp.currData._mercenModel.chip, temp.currData._mercenModel.chip_num);
                    temp.ShowDes();
                }
            }
        }
    }


    /// <summary>
    /// Clicks are routed by item kind. Mercenary pieces open pieceDetail, mercenaries open showUI
    /// with no callback, and any other kind opens the generic item info window.
    /// </summary>
    void OnItemClick(HKDestinyItem _item)
    {

        table_item_model itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_item.currData.itemId);

        if (itemData.kind == (int)HKItemDefine.ItemKindType.MercenPiece)
        {
            parentsWindow.pieceDetail.SetData(itemData);
        }

        else if (itemData.kind == (int)HKItemDefine.ItemKindType.Mercen)
        {
            parentsWindow.showUI.SetMercenData(_item, null, false);
        }
        else
        {
            CommonTools.ShowItemInfoWindow(_item.currData.itemId);
        }
    }
}
