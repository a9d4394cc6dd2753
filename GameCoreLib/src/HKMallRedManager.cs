/*
 * Keeps the shop red-dot state and the checks that read it. There are two kinds of shops. Shops
 * keyed in PartRedDic carry a flag that starts true and is turned off through SetParentRedNone.
 * Shops in OtherMallInManageWin light up when the player holds at least the table's red_point_rule
 * of that shop's currency. Both kinds stay dark while the shop's module is closed, and
 * CheckSingleMallRedTip picks the check by dictionary membership. A separate melting check
 * compares owned items with those needed by each equip position at its jinglianLevel.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 商店的红点逻辑
/// 1.红点的存取提供接口
/// </summary>
public class HKMallRedManager : HKSingletonMonoBehaviour<HKMallRedManager>
{
    List<HKTreaSureDefine.TreaSureType> mallUsePropertyDic = new List<HKTreaSureDefine.TreaSureType>();//商店使用的代币
    List<HKMallDefine.MallType> otherMallInManageWin = new List<HKMallDefine.MallType>();//商店管理界面中需要检查红点的商店列表

    //需要分部自己管理红点的根目录
    Dictionary<HKMallDefine.MallType, bool> partRedDic = new Dictionary<HKMallDefine.MallType, bool>();
    public List<HKTreaSureDefine.TreaSureType> MallUsePropertyDic
    {
        get
        {
            // Loaded on demand. The getter swaps in the list the table returns, and if that list
            // is empty the table is read again on the next access.
            if (mallUsePropertyDic.Count == 0)
            {
                mallUsePropertyDic = DataBaseManager<HKShopMultiTypeManager, table_shop_multi_type>.GetInstance().GetMallUsePropertys();
            }
            return mallUsePropertyDic;
        }
    }

    public List<HKMallDefine.MallType> OtherMallInManageWin
    {
        get
        {
            // Filled once with eleven shop types. Nothing else adds to the list, so later reads
            // return the same entries.
            if (otherMallInManageWin.Count == 0)
            {
                otherMallInManageWin.Add(HKMallDefine.MallType.Honor);
                otherMallInManageWin.Add(HKMallDefine.MallType.Mojing);
                otherMallInManageWin.Add(HKMallDefine.MallType.Xingguang);
                otherMallInManageWin.Add(HKMallDefine.MallType.HuntKillShop);
                otherMallInManageWin.Add(HKMallDefine.MallType.Shikong);
                otherMallInManageWin.Add(HKMallDefine.MallType.Yuanzheng);
                otherMallInManageWin.Add(HKMallDefine.MallType.Yongzhe);
                otherMallInManageWin.Add(HKMallDefine.MallType.QueRomitCityShop);
                otherMallInManageWin.Add(HKMallDefine.MallType.Lianyu);

                otherMallInManageWin.Add(HKMallDefine.MallType.PeeragShop);
                otherMallInManageWin.Add(HKMallDefine.MallType.Shenyuan);

            }
            return otherMallInManageWin;
        }
    }

    public Dictionary<HKMallDefine.MallType, bool> PartRedDic
    {
        get
        {
            // An empty dictionary, whether at startup or assigned through the setter, is refilled
            // with the three default flags on the next read.
            if (partRedDic.Count == 0)
            {
                ResetPartRedDic();
            }
            return partRedDic;
        }
        set
        {
            partRedDic = value;
        }
    }

    void ResetPartRedDic()
    {
        // Clearing first lets ClearData reset to exactly three entries, all true, without
        // Dictionary.Add throwing on duplicate keys.
        partRedDic.Clear();

        //下面这些系统需要我们自己检查红点
        partRedDic.Add(HKMallDefine.MallType.hot, true);//限时热卖
        partRedDic.Add(HKMallDefine.MallType.diamond, true);//钻石商店 
        partRedDic.Add(HKMallDefine.MallType.fenDiamond, true);//情愫商店
    }

    public void SetParentRedNone(HKMallDefine.MallType _mallType)
    {
        // Shops outside the dictionary have no stored flag, so the call does nothing for them.
        if (!PartRedDic.ContainsKey(_mallType))
        {
            return;
        }
        PartRedDic[_mallType] = false;
    }

    public bool CheckMallByParentMall(HKMallDefine.MallType _mallType)
    {
        if (!PartRedDic.ContainsKey(_mallType))
        {
            return false;
        }

        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKMallDefine.GetModuleTypeByMallType(_mallType)))
        {//模块没有开启
            return false;
        }

        return PartRedDic[_mallType];
    }

    public bool CheckMallByMallType(HKMallDefine.MallType _mallType)
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKMallDefine.GetModuleTypeByMallType(_mallType)))
        {//模块没有开启
            return false;
        }

        table_shop_multi_type _tableShopMultiType = DataBaseManager<HKShopMultiTypeManager, table_shop_multi_type>.GetInstance().GetTableById((int)_mallType);

        // Example: with red_point_rule 100, holding 150 of the currency at treasure_icon_id lights
        // the dot, while holding 99 does not.
        return CommonTools.GetHaveNum((HKTreaSureDefine.TreaSureType)_tableShopMultiType.treasure_icon_id) >= _tableShopMultiType.red_point_rule;
    }

    /// <summary>
    /// 获取商店红点（钻石商店等父红点，含子商店） 
    /// </summary>
    /// <returns></returns>
    public bool CheckMallAllRedTip()
    {
        // Returns on the first parent shop whose flag is on and whose module is open.
        foreach (var item in PartRedDic)
        {
            if (CheckMallByParentMall(item.Key))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检查可直接兑换的商店（剩余兑换货币达到红点规则数量）
    /// </summary>
    /// <returns></returns>
    public bool CheckMallChangeItemRedTip()
    {
        for (int i = 0; i < OtherMallInManageWin.Count; i++)
        {
            if (CheckMallByMallType(OtherMallInManageWin[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检查单个商店是否需要显示红点
    /// </summary>
    /// <param name="_mallType"></param>
    /// <returns></returns>
    public bool CheckSingleMallRedTip(HKMallDefine.MallType _mallType)
    {
        // Key membership decides the route, not the flag value. A parent shop whose flag is
        // cleared therefore stays false and never falls through to the currency check.
        if (PartRedDic.ContainsKey(_mallType))
        {
            return CheckMallByParentMall(_mallType);
        }
        return CheckMallByMallType(_mallType);
    }

    /// <summary>
    /// 清空数据（为断线重连准备）
    /// </summary>
    public void ClearData()
    {
        ResetPartRedDic();
    }

    public bool CheckMeltingRedTip()
    {
        List<int> needModelIds = GetMeltingNeedItems();//熔炼需要材料
        if (needModelIds.Count == 0)
        {
            return false;
        }

        List<HKItemDataL> itemDatas = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetTuZhis();//【英雄】已有的材料

        for (int i = 0; i < itemDatas.Count; i++)
        {
            HKItemDataL _itemData = itemDatas[i];
            // True as soon as one owned item's model id is absent from the needed ids. An empty
            // owned list gives false.
            if (!needModelIds.Contains(_itemData.itemModelId))
            {//材料超过
                return true;
            }
        }
        return false;
    }

    public List<int> GetMeltingNeedItems()
    {
        List<HKEquipPosition> equipPositions = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetAllData();
        List<int> needModelIds = new List<int>();
        for (int i = 0; i < equipPositions.Count; i++)
        {
            HKEquipPosition equipPositionData = equipPositions[i];

            // AddRange keeps duplicates, so an item needed by several positions appears several
            // times; the Contains check only tests presence.
            needModelIds.AddRange(DataBaseManager<HKEquipPositionJingLianManager, table_equip_postion_jinglian>.GetInstance().GetNeedTuZhiItems((int)equipPositionData.equip_position, equipPositionData.jinglianLevel));
        }

        return needModelIds;
    }
}
