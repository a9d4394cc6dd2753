using GameCoreLib;
using System.Collections.Generic;
using UnityEngine;

public static partial class CommonTools
{
    /// <summary>
    /// What a click on an item icon opens.
    /// </summary>
    public enum HKUIItemType
    {
        None,
        ShowItemInfomation,
        ShowItemFrom,
        ShowAutoTip,
    }

    /// <summary>
    /// Red-dot kinds the main city remembers as read.
    /// </summary>
    public enum ReadTipsType
    {
        GuildMercenHun,
    }

    #region Currencies and items

    /// <summary>
    /// How much of a currency the hero holds; a type above 100 is an item id, counted in the bag
    /// and on the body.
    /// </summary>
    public static int GetHaveNum(HKTreaSureDefine.TreaSureType _type)
    {
        if ((int)_type > 100)
        {
            return GetHaveNum((int)_type);
        }
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (null == hero)
        {
            return 0;
        }
        var data = hero.Data;
        switch (_type)
        {
            case HKTreaSureDefine.TreaSureType.SP:
            case HKTreaSureDefine.TreaSureType.spMax:
                return data.energy;
            case HKTreaSureDefine.TreaSureType.Gold:
                return data.gold;
            case HKTreaSureDefine.TreaSureType.Diamond:
                return data.Diamond;
            case HKTreaSureDefine.TreaSureType.GuildMoney:
                return data.guildDonation;
            case HKTreaSureDefine.TreaSureType.Honor:
                return data.currHonor;
            case HKTreaSureDefine.TreaSureType.PVPVigor:
                return data.currPVPVigor;
            case HKTreaSureDefine.TreaSureType.Integral:
                return data.currTitleIntegral;
            case HKTreaSureDefine.TreaSureType.GuildExp:
                return HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().currExp;
            case HKTreaSureDefine.TreaSureType.DiceNum:
                return data.queromitDiceTimes;
            case HKTreaSureDefine.TreaSureType.MoJing:
                return data.coin_mojing;
            case HKTreaSureDefine.TreaSureType.ValiantIntegral:
                return data.socre_1v1;
            case HKTreaSureDefine.TreaSureType.fenzuan:
                return data.BindDiamond;
            case HKTreaSureDefine.TreaSureType.dianfengbi:
                return data.coin_dianfeng;
            case HKTreaSureDefine.TreaSureType.dianfengdianshu:
                return data.socre_dianfeng;
            case HKTreaSureDefine.TreaSureType.lianyubi:
                return data.coin_lianyu;
            case HKTreaSureDefine.TreaSureType.yuanzhengbi:
                return data.coin_taitanyuanzheng;
            case HKTreaSureDefine.TreaSureType.yuanzhengjifen:
                return data.socre_taitanyuanzheng;
            case HKTreaSureDefine.TreaSureType.shikongdianshu:
                return data.socre_timefarm;
            case HKTreaSureDefine.TreaSureType.PeeragMoney:
                return data.coin_peerag;
            case HKTreaSureDefine.TreaSureType.MiShiBi:
                return data.coin_mishi;
            case HKTreaSureDefine.TreaSureType.Mercen:
                return data.coin_mercen;
            case HKTreaSureDefine.TreaSureType.YongYuBi:
                return data.coin_yongzhe;
            case HKTreaSureDefine.TreaSureType.Skill_Point:
                return data.skillPoint;
            case HKTreaSureDefine.TreaSureType.SaijiScore:
                return data.score_season;
            case HKTreaSureDefine.TreaSureType.TianTiBi:
                return data.coin_tianti;
            case HKTreaSureDefine.TreaSureType.Xingguang:
                return data.coin_xingguangshi;
            case HKTreaSureDefine.TreaSureType.SaoDangQuan:
                // The sweep ticket is item 2502 (as HKTreaSureItem counts it).
                return GetHaveNum(HKItemDefine.SaoDanJuan_Id);
        }
        return 0;
    }

    /// <summary>
    /// How many of an item the hero holds, in the bag and on the body.
    /// </summary>
    public static int GetHaveNum(int _itemId)
    {
        return HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(_itemId);
    }

    /// <summary>
    /// The currency a price type (the server's number of a currency) names. Price type 103 is
    /// diamonds (the hot mall's goods carry it, C_101801_MallHotBack); the other price types are
    /// taken to be the currency numbers (a guess).
    /// </summary>
    public static HKTreaSureDefine.TreaSureType GetTreaSureTypeByAttrType(int _attrType)
    {
        if (_attrType == 103)
        {
            return HKTreaSureDefine.TreaSureType.Diamond;
        }
        return (HKTreaSureDefine.TreaSureType)_attrType;
    }

    /// <summary>
    /// The icon of a currency: an item-id currency shows its item's icon; the other currency icons
    /// are named nowhere in the code (empty).
    /// </summary>
    public static string GetIconByType(HKTreaSureDefine.TreaSureType _type)
    {
        if ((int)_type > 100)
        {
            table_item_model item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById((int)_type);
            if (null != item)
            {
                return item.icon;
            }
        }
        return string.Empty;
    }

    public static string GetIconByAttrType(int _attrType)
    {
        return GetIconByType(GetTreaSureTypeByAttrType(_attrType));
    }

    private static readonly HKI18NDefine.TextList<HKTreaSureDefine.TreaSureType> treaSureNames = new HKI18NDefine.TextList<HKTreaSureDefine.TreaSureType>();

    /// <summary>
    /// The name of the currency a price type names: an item-id currency is its item's name, the
    /// others are rows of the translation table.
    /// </summary>
    public static string GetPropertyNameByType(int _attrType)
    {
        HKTreaSureDefine.TreaSureType type = GetTreaSureTypeByAttrType(_attrType);
        if ((int)type > 100)
        {
            table_item_model item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById((int)type);
            if (null != item)
            {
                return item.name_i18n;
            }
        }
        return treaSureNames[type];
    }

    /// <summary>
    /// An item's name in the colour of its quality; empty for an unknown id.
    /// </summary>
    public static string GetItemColorName(int _itemId)
    {
        table_item_model item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_itemId);
        if (null == item)
        {
            return string.Empty;
        }
        return string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(item.grade), item.name_i18n);
    }

    /// <summary>
    /// True when the id is an item of the item table, so there is something to show for it.
    /// </summary>
    public static bool IsShowValid(int _itemId)
    {
        return _itemId > 0 && null != DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_itemId);
    }

    #endregion

    #region Item windows

    /// <summary>
    /// Opens the item's tip window (the equipment tip for equipment, the common tip otherwise)
    /// without its action buttons.
    /// </summary>
    public static void ShowItemInfoWindow(int _itemId)
    {
        OpenItemTips(_itemId, false);
    }

    /// <summary>
    /// Opens the item's tip window with its action buttons.
    /// </summary>
    public static void ShowItemTips(int _itemId)
    {
        OpenItemTips(_itemId, true);
    }

    private static void OpenItemTips(int _itemId, bool _showBtn)
    {
        if (!IsShowValid(_itemId))
        {
            return;
        }
        table_item_model item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_itemId);
        HKItemTipWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKItemTipWindow>(HKItemDefine.GetItemTipsByItemType(item));
        if (null != window)
        {
            window.setItemData(item, _showBtn);
        }
    }

    /// <summary>
    /// Opens where an item comes from, with the count held against _needCount.
    /// </summary>
    public static void ShowItemFromTip(int _itemId, int _needCount, HKUIDefine.WindowType _fromWindow = HKUIDefine.WindowType.None)
    {
        GameCoreLib.HKUIItemFromWindow_New window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<GameCoreLib.HKUIItemFromWindow_New>(HKUIDefine.WindowType.ItemFromWindow);
        if (null != window)
        {
            window.SetData(_itemId, _needCount > 0, _needCount);
        }
    }

    /// <summary>
    /// The item's tip while the hero holds _needCount of it, otherwise where it comes from.
    /// </summary>
    public static void ShowItemTips_New(int _itemId, HKUIDefine.WindowType _fromWindow, int _needCount)
    {
        if (GetHaveNum(_itemId) >= _needCount)
        {
            ShowItemInfoWindow(_itemId);
        }
        else
        {
            ShowItemFromTip(_itemId, _needCount, _fromWindow);
        }
    }

    /// <summary>
    /// Shows a titled list of the rewards of a reward string.
    /// </summary>
    public static void ShowAwardListWin(string _title, string _rewards)
    {
        ShowAwardListWin(_title, ParseItemConfigNoOcc(_rewards));
    }

    /// <summary>
    /// Shows a titled list of rewards, for every occupation.
    /// </summary>
    public static void ShowAwardListWin(string _title, List<HKParseItemModel> _items)
    {
        Dictionary<int, int[]> idAndNums = new Dictionary<int, int[]>();
        for (int i = 0; i < _items.Count; i++)
        {
            int[] value;
            if (idAndNums.TryGetValue(_items[i].itemId, out value))
            {
                value[0] += _items[i].num;
            }
            else
            {
                idAndNums.Add(_items[i].itemId, new int[] { _items[i].num, -1 });
            }
        }
        ShowAwardListWin window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<ShowAwardListWin>(HKUIDefine.WindowType.Common_ShowAwardListWin);
        if (null != window)
        {
            window.SetData(_title, idAndNums);
        }
    }

    /// <summary>
    /// Shows the main task's progress (the task progress window) on the city screen.
    /// </summary>
    public static void ShowMainTaskProgress()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskProgressWindow, false);
    }

    /// <summary>
    /// Opens the hide-other-players'-titles switch at this place.
    /// </summary>
    public static void OpenHideOtherTitle(Vector3 _position)
    {
        HKUIHidePlayerTitleWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIHidePlayerTitleWindow>(HKUIDefine.WindowType.HidePlayerTitleWindow);
        if (null != window)
        {
            window.SetData(_position);
        }
    }

    /// <summary>
    /// Opens the tip that tells which element beats this monster.
    /// </summary>
    public static void ElementRestraintWindowOpen(int _monsterId, Vector3 _position, int _sorting, UIAnchor.Side _side, bool _showHead = true)
    {
        HKUIElementRestraintTipWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIElementRestraintTipWindow>(HKUIDefine.WindowType.ElementRestraintWindow);
        if (null != window)
        {
            window.SetData(_monsterId, _position, _sorting, _side, _showHead);
        }
    }

    public static void CloseElementRestraintWindow()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ElementRestraintWindow);
    }

    /// <summary>
    /// Opens a shop: the shop list window for the hot and diamond shops, the shop window of its
    /// own for the others.
    /// </summary>
    public static void OpenMall(HKMallDefine.MallType _mallType)
    {
        HKUIManager uiManager = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (_mallType == HKMallDefine.MallType.hot || _mallType == HKMallDefine.MallType.diamond || _mallType == HKMallDefine.MallType.fenDiamond)
        {
            uiManager.OpenWindow(HKUIDefine.WindowType.MallWindow);
            return;
        }
        CommonMallChildWindow window = uiManager.OpenWindow<CommonMallChildWindow>(HKUIDefine.WindowType.MallChildWindow);
        if (null != window)
        {
            window.RefershData(_mallType);
        }
    }

    /// <summary>
    /// Opens the shop of a module (the shop whose row names the module).
    /// </summary>
    public static void OpenMall(HKModuleDefine.moduleType _moduleType)
    {
        table_shop_multi_type row = DataBaseManager<HKShopMultiTypeManager, table_shop_multi_type>.GetInstance().GetTableByModelOpenId(_moduleType);
        if (null != row)
        {
            OpenMall((HKMallDefine.MallType)row.id);
        }
    }

    #endregion

    #region Elements and mercenaries

    /// <summary>
    /// The name of an element by its number.
    /// </summary>
    public static string GetElementNameByID(int _element)
    {
        return HKI18NDefine.ELEMENT_NAMES[(HKSpriteDefine.HKElementDefine)_element];
    }

    /// <summary>
    /// The colour tag of an element ("[rrggbb]").
    /// </summary>
    public static string GetElementColor(int _element)
    {
        string color;
        if (HKUIDefine.ElementsFontColor.TryGetValue((HKSpriteDefine.HKElementDefine)_element, out color))
        {
            return color;
        }
        return string.Empty;
    }

    /// <summary>
    /// The element that deals extra damage to this one (the one whose suppressed element it is);
    /// 0 for none.
    /// </summary>
    public static int GetRestraintElement(int _element)
    {
        HKSpriteDefine.HKElementDefine element = (HKSpriteDefine.HKElementDefine)_element;
        if (element == HKSpriteDefine.HKElementDefine.NONE)
        {
            return 0;
        }
        foreach (HKSpriteDefine.HKElementDefine e in System.Enum.GetValues(typeof(HKSpriteDefine.HKElementDefine)))
        {
            if (e != HKSpriteDefine.HKElementDefine.NONE && HKDamage.GetSuppressElement(e) == element)
            {
                return (int)e;
            }
        }
        return 0;
    }

    /// <summary>
    /// The hero's extra attack of an element.
    /// </summary>
    public static int GetRoleElementProp(int _element)
    {
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (null == hero)
        {
            return 0;
        }
        var data = hero.Data;
        switch ((HKSpriteDefine.HKElementDefine)_element)
        {
            case HKSpriteDefine.HKElementDefine.FIRE:
                return data.element_fire_add;
            case HKSpriteDefine.HKElementDefine.THUNDER:
                return data.element_thunder_add;
            case HKSpriteDefine.HKElementDefine.POISON:
                return data.element_poison_add;
            case HKSpriteDefine.HKElementDefine.LIGHT:
                return data.element_light_add;
            case HKSpriteDefine.HKElementDefine.ICE:
                return data.element_ice_add;
            case HKSpriteDefine.HKElementDefine.WIND:
                return data.element_wind_add;
        }
        return 0;
    }

    /// <summary>
    /// A mercenary stat raised by a percentage: 200 at 50 gives 100.
    /// </summary>
    public static float GetMercenAddAttr(float _percent, float _value)
    {
        return _value * _percent / 100f;
    }

    /// <summary>
    /// The name of a mercenary's element.
    /// </summary>
    public static string GetMercenElement(table_mercen_model _model)
    {
        return null == _model ? string.Empty : GetElementNameByID(_model.element);
    }

    public static string GetMercenElementName(table_mercen_model _model)
    {
        return GetMercenElement(_model);
    }

    /// <summary>
    /// True for the first three places, which show a medal instead of the number. The medal
    /// sprites are named nowhere in the code, so _iconName is empty.
    /// </summary>
    public static bool GetRankingIco(int _rank, out string _iconName)
    {
        _iconName = string.Empty;
        return _rank >= 1 && _rank <= 3;
    }

    #endregion
}
