/*
 * Shows the result of one altar draw and offers a repeat. OpenUI must run first: it stores the
 * lottery kind and reward, shows the reward and fills in the cost of another draw. The Again and
 * Close buttons share one handler, and the pressed button is picked from UIButton.current. Again
 * asks for one more draw of the same kind. Close dismisses the window and shows the chests again.
 */
using UnityEngine;
using GameCoreLib;

/// <summary>
/// The altar's single-draw result window: the one reward drawn, a button to draw once more of the
/// same lottery kind and a close button that brings the chests back.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.DestinyItemDetailWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKDestinyItemDetail : HKUIWindowBase
{
    public HKDestinyItem item;
    public UIButton btnAgain;
    public UIButton btnClose;
    public UILabel labelAgainCoin;

    /// <summary>
    /// The lottery kind of the draw shown (HKDestinyDefine.lotteryGoldType...).
    /// </summary>
    public int currType;

    /// <summary>
    /// The reward shown.
    /// </summary>
    public RewardItem currReward;

    void Awake()
    {
        // Both buttons share one handler; OnBtnClick tells them apart through UIButton.current.
        EventDelegate.Add(btnAgain.onClick, OnBtnClick);
        EventDelegate.Add(btnClose.onClick, OnBtnClick);
    }

    public void OpenUI(RewardItem _item, int _type)
    {
        currType = _type;
        currReward = _item;
        gameObject.SetActive(true);

        HKCustomDefine.祭坛类型 jitanType = HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().jitanType;
        if (labelAgainCoin != null)
        {
            // The cost is read once when the window opens and is not updated while it stays open.
            int coin = HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().GetExtractCoin(_type, true, jitanType);
            var data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
            // The gold lottery kind is priced against the hero's gold; any other kind is priced
            // against diamonds.
            long myCoin = _type == HKDestinyDefine.lotteryGoldType ? data.gold : data.Diamond;
            // The cost is wrapped in an NGUI colour tag chosen by comparing what the hero holds
            // with the cost.
            labelAgainCoin.text = string.Format("[{1}]x{0}[-]", CommonTools.ItemValueFormat(coin), CommonTools.GetColorStrForCompare(myCoin, coin));
        }

        if (item != null && _item != null)
        {
            item.gameObject.SetActive(true);
            item.SetData(_item);
            // Set on every open, so clicks always reach this window's handler.
            item.OnItemClick = OnItemClick;
        }
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == btnAgain)
        {
            HKCustomDefine.祭坛类型 jitanType = HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().jitanType;
            // Uses the same altar type and lottery kind as the draw shown; this window is not
            // closed here.
            HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().RequestDestinyOne(jitanType, currType);
        }
        else if (btn == btnClose)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DestinyItemDetailWindow, true);
            // The window is closed before the chests are shown again.
            HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().ShowChest();
        }
    }

    void OnItemClick(HKDestinyItem _item)
    {
        // A result item with no data ignores the click.
        if (_item.currData != null)
        {
            CommonTools.ShowItemInfoWindow(_item.currData.itemId);
        }
    }
}
