/*
 * Keeps client-side VIP state: a list of per-level VIPModelInfo entries looked up by list
 * position, plus lists of levels whose gift was received or whose purchase was made. The current
 * VIP level is read from the hero's data, and table rows come from the VIP table manager, so
 * CurrentModel and the next-step lookups follow the hero's live level. ClearData empties only the
 * model list; the gift and buy level lists keep their entries.
 */
using System;
using System.Collections.Generic;

public class HKVIPDataController : HKSingletonMonoBehaviour<HKVIPDataController>
{

    List<VIPModelInfo> vipInfoModels = new List<VIPModelInfo>();

    private List<int> alreadyGifts = new List<int>();
    private List<int> alreadyBuys = new List<int>();
    int currentRechargeValue;

    public int CurrentRechargeValue
    {
        set { currentRechargeValue = value; }
        get { return currentRechargeValue; }
    }

    public table_vip CurrentModel
    {
        get
        {
            return DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetVipModelByLevel(GetCurrentVipLevel());
        }
    }

    public void AddAlreadyGift(int _level)
    {
        alreadyGifts.Add(_level);
    }

    public void ClearData()
    {
        vipInfoModels.Clear();
    }

    public void AddAlreadyBuy(int _level)
    {
        alreadyBuys.Add(_level);
    }
    public void SethasGift(int _level)
    {
        VIPModelInfo modelInfo = GetVipModelByLevel(_level);
        if (modelInfo != null)
        {
            modelInfo.isGift = true;
        }

    }

    public void SethasBuy(int _level)
    {
        VIPModelInfo modelInfo = GetVipModelByLevel(_level);
        if (modelInfo != null)
        {
            modelInfo.isBuy = true;
        }
    }

    public int GetCurrentVipLevel()
    {
        return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel;
    }

    public void AddVipModel(VIPModelInfo _vipModelInfo)
    {
        if (_vipModelInfo != null)
        {
            vipInfoModels.Add(_vipModelInfo);
        }
    }

    /// <summary>
    /// The level is used as a list position, not matched against vipLevel, so level N maps to index
    /// N only if AddVipModel was called in level order starting from level 0. Returns null when the
    /// list is too short for the level.
    /// </summary>
    public VIPModelInfo GetVipModelByLevel(int _level)
    {
        if (vipInfoModels.Count > 0 && vipInfoModels.Count > _level)
        {
            return vipInfoModels[_level];
        }
        return null;
    }

    public bool GetGiftAlreadyReceive(int _level)
    {
        return alreadyGifts.Contains(_level);
    }

    public bool GetBuyItemByLevel(int _level)
    {
        return alreadyBuys.Contains(_level);
    }

    /// <summary>
    /// Returns the table's recharge_value_min for that level, or -1 when the table has no row for
    /// it.
    /// </summary>
    public int GetVipLevelByDamon(int _level)
    {
        table_vip vipModelInfo = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetVipModelByLevel(_level);
        if (vipModelInfo == null)
        {
            return -1;
        }
        return vipModelInfo.recharge_value_min;
    }

    /// <summary>
    /// Passes 1 as the second argument, while GetNextStrengthenStarCountByLevel passes 2; both
    /// start from the hero's current VIP level.
    /// </summary>
    public table_vip GetNextStrengthenStoneCountByLevel()
    {
        return DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetNextShiLianCountByLevel(GetCurrentVipLevel(), 1);
    }

    public table_vip GetNextStrengthenStarCountByLevel()
    {
        return DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetNextShiLianCountByLevel(GetCurrentVipLevel(), 2);
    }

}

public class VIPModelInfo
{

    public int vipLevel;
    //复价格
    public int showPrice;
    //购买需金额
    public int buyPrice;
    public bool isBuy;
    public bool isGift;
    //特权文本
    public List<string> vipContnets = new List<string>();
    //购买的物品
    public List<VIPItemModelInfo> buyItems = new List<VIPItemModelInfo>();
    //赠送的物品
    public List<VIPItemModelInfo> giftItems = new List<VIPItemModelInfo>();

    public table_vip model
    {
        get {
            return DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetVipModelByLevel(vipLevel);
        }
    }
}

public class VIPItemModelInfo
{
    public int itemModelId;
    public int itemNumer;

}
