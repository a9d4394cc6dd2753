using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// The altar's multi-draw result window: one HKDestinyItem per reward in a grid, a button to draw
/// again with the same lottery kind (one item for VIP, ten otherwise) and a close button that
/// brings the chests back.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.DestinyItemTenDetailWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKDestinyTenDetail : HKUIWindowBase
{
    public UIGrid grid;
    public GameObject wrapItemPrefab;
    public UIButton btnAgain;
    public UIButton btnClose;
    public UILabel labelAgainCoin;

    /// <summary>
    /// The lottery kind of the draw shown (HKDestinyDefine.lotteryGoldType...).
    /// </summary>
    public int currType;

    /// <summary>
    /// The items shown, in reward order.
    /// </summary>
    public List<HKDestinyItem> itemList = new List<HKDestinyItem>();

    void Awake()
    {
        EventDelegate.Add(btnAgain.onClick, OnBtnClick);
        EventDelegate.Add(btnClose.onClick, OnBtnClick);
    }

    public void OpenUI(List<RewardItem> _list, int _type)
    {
        currType = _type;
        gameObject.SetActive(true);

        HKCustomDefine.祭坛类型 jitanType = HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().jitanType;
        if (labelAgainCoin != null)
        {
            int coin = HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().GetExtractCoin(_type, _type == HKDestinyDefine.lotteryVIPType, jitanType);
            var data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
            long myCoin = _type == HKDestinyDefine.lotteryGoldType ? data.gold : data.Diamond;
            labelAgainCoin.text = string.Format("[{1}]x{0}[-]", CommonTools.ItemValueFormat(coin), CommonTools.GetColorStrForCompare(myCoin, coin));
        }

        // Pooled grid children are reused; the ones left over are hidden.
        itemList.Clear();
        List<GameObject> canUse = HKNGUIGridTools.GetInstance().GetCanUseItemList(grid.gameObject);
        for (int i = 0; i < _list.Count; i++)
        {
            GameObject obj = HKNGUIGridTools.GetInstance().GetNewItemObj(canUse, grid.gameObject, wrapItemPrefab);
            obj.SetActive(true);
            HKDestinyItem item = obj.GetComponent<HKDestinyItem>();
            item.SetData(_list[i]);
            item.OnItemClick = OnItemClick;
            itemList.Add(item);
        }
        HKNGUIGridTools.GetInstance().UnActiveUnuseItem(canUse);
        grid.Reposition();
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        HKCustomDefine.祭坛类型 jitanType = HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().jitanType;
        if (btn == btnAgain)
        {
            if (currType == HKDestinyDefine.lotteryVIPType)
            {
                HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().RequestDestinyOne(jitanType, currType);
            }
            else
            {
                HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().RequestDestinyTen(jitanType, currType);
            }
        }
        else if (btn == btnClose)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DestinyItemTenDetailWindow, true);
            HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().ShowChest();
        }
    }

    void OnItemClick(HKDestinyItem _item)
    {
        if (_item.currData != null)
        {
            CommonTools.ShowItemInfoWindow(_item.currData.itemId);
        }
    }
}
