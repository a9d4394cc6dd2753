using System.Collections.Generic;
using UnityEngine;

public static partial class CommonTools
{
    /// <summary>
    /// Parsed reward items as bag items (id and count).
    /// </summary>
    public static List<HKItemDataL> ParseItemConfig_ItemData(string _str)
    {
        return ToItemDatas(ParseItemConfig(_str));
    }

    private static List<HKItemDataL> ToItemDatas(List<HKParseItemModel> _items)
    {
        List<HKItemDataL> list = new List<HKItemDataL>();
        for (int i = 0; i < _items.Count; i++)
        {
            HKItemDataL data = new HKItemDataL();
            data.itemModelId = _items[i].itemId;
            data.num = _items[i].num;
            list.Add(data);
        }
        return list;
    }

    /// <summary>
    /// Shows the items got from a reward string.
    /// </summary>
    public static void OpenGetItemWindow(string _rewards)
    {
        OpenGetItemWindow(ParseItemConfig(_rewards));
    }

    /// <summary>
    /// Shows the items got.
    /// </summary>
    public static void OpenGetItemWindow(List<HKParseItemModel> _items)
    {
        if (null == _items || _items.Count == 0)
        {
            return;
        }
        HKGetItemWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow);
        if (null != window)
        {
            window.SetItems(ToItemDatas(_items));
        }
    }

    /// <summary>
    /// Shows rewards on a row of item icons; icons past the rewards are hidden.
    /// </summary>
    public static void SetRewardItems(List<HKParseItemModel> _rewards, HKUIItem[] _items, HKUIDefine.WindowType _windowType)
    {
        if (null == _items)
        {
            return;
        }
        for (int i = 0; i < _items.Length; i++)
        {
            if (null == _items[i])
            {
                continue;
            }
            bool show = null != _rewards && i < _rewards.Count;
            _items[i].gameObject.SetActive(show);
            if (show)
            {
                _items[i].SetData(_rewards[i].itemId, HKUIItemType.ShowItemInfomation, _windowType).SetItemCountAlone(_rewards[i].num);
            }
        }
    }

    public static void SetRewardItems(string _rewards, HKUIItem[] _items, HKUIDefine.WindowType _windowType)
    {
        SetRewardItems(ParseItemConfig(_rewards), _items, _windowType);
    }

    /// <summary>
    /// Opens the buy-more window of this kind (dice, trial, skill points, material instance).
    /// </summary>
    public static void DiamonBuyTimeOpen(HKBuySpConfirmUI.styleTypeDefine _type, int _param = 0)
    {
        HKUIDiamondBuyTimeTip window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIDiamondBuyTimeTip>(HKUIDefine.WindowType.DiamondBuyTimeTip);
        if (null != window)
        {
            window.SetData(_type, _param);
        }
    }
}
