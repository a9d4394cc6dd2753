/*
 * Holds, as a singleton, the deity weapon data behind the role info view: the owned-state
 * dictionary, a shop list cached for the hero's occupation, and a few settings. Its forwarding
 * methods reach HKUIRoleInfoView through RoleInfoWindow and act only while that window is open;
 * otherwise they do nothing. ClearData empties both collections, so the shop list is rebuilt on
 * the next request.
 */
using System.Collections.Generic;

/// <summary>
/// 装备界面独立的数据
/// </summary>
public class HKUIRoleInfoViewData : HKSingletonInst<HKUIRoleInfoViewData>
{
    public int ShopDeityWeaponId = 1; //神兵商店的财富

    private int itemModelShenBingTaoID;

    public int ItemModelShenBingTaoID
    {
        get { return itemModelShenBingTaoID; }
        set { itemModelShenBingTaoID = value; }
    }

    /// <summary>
    /// Evaluates to 604800 (24 × 3600 × 7).
    /// </summary>
    public long TimeLong = 24 * 3600 * 7;
    public bool IsCityOpen = true;

    public int DeityWeaponId()
    {
        // Reads the shop row numbered ShopDeityWeaponId (1 unless changed) and returns its item
        // id.
        table_shop tableShop = DataBaseManager <HKtable_shopManager,table_shop>.GetInstance().GetDataInfo(ShopDeityWeaponId);
        return tableShop.item_id;
    }
    
    /// <summary>
    /// Callers key this by shop id: InitShenBingContent uses shop.id, and CheageModelEquip uses
    /// ShopId.
    /// </summary>
    public Dictionary<int, int> ShenBingHasList = new Dictionary<int, int>(); // int _为神兵的id, int用以记录选择状态 -1 没有选择 0 没有装备 1已装备

    //显示神兵的背包
    public void ShowShenBingBag()
    {
       // Checking IsOpen first means GetWindow is asked only for an open window. The same guard is
       // used in ShutEquipState and SetSelectEquip.
       if (HKSingletonMonoBehaviour <HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RoleInfoWindow))
        {
            var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow, false);
            
            window.roleInfoView.InitShenBingContent();
        }
    }

    public void ShutEquipState()
    {
        if (HKSingletonMonoBehaviour <HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RoleInfoWindow))
        {
            var window = HKSingletonMonoBehaviour <HKUIManager>.GetInstance().GetWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow, false);
            window.roleInfoView.ShutSelectShenBingItem();
        }
    }

    public void SetSelectEquip(HKUIShenBingShopItem _item)
    {
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RoleInfoWindow))
        {
            var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow, false);
            window.roleInfoView.SetCurShenBingSelect(_item);
        }
    }

    //判断有无激活
    public int GetShenBingHasVaule(int _id)
    {
        // TryGetValue sets the out value to 0 on a miss, so -1 is reassigned to keep a missing id
        // distinct from 0. For example, with {4: 1}, id 4 returns 1 and id 9 returns -1.
        int curVaule=-1;
        if (!ShenBingHasList.TryGetValue(_id, out curVaule))
        {
            curVaule = -1;
        }
        return curVaule;
    }

    //获取当前已经激活的神兵id
    public  int GetEquipShenBingId()
    {
        return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.DeityWeapon;
    }

    //添加已经激活的神兵
    public void ShenBingHasListAdd(int[] _par)
    {
        // _par[0] is the key and _par[1] the state. Dictionary.Add throws if the key is already
        // present, so each id can be added only once until ClearData runs.
        ShenBingHasList.Add(_par[0], _par[1]); //神兵是否装备了
    }

    private List<table_shop> ShopList_ShenBing = new List<table_shop>();

    //获取神兵的商店表
    public List<table_shop> GetShenBingShopList()
    {
        // Filled once and then cached; the hero's occupation at first call decides the list until
        // ClearData runs, and an empty result is rebuilt on every call.
        if (ShopList_ShenBing.Count <= 0)
        {
            var allshop = DataBaseManager<HKtable_shopManager, table_shop>.GetInstance().GetShopList(1);
            allshop.ForEach(s =>
            {
               var itemdata= DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(s.item_id);//  本职要求
                // Only rows whose item's occupation_limit exactly equals the hero's occupation are
                // kept.
                if(itemdata.occupation_limit==HKSingletonMonoBehaviour <HKSpriteManager>.GetInstance().Hero.Data.occupation)
              ShopList_ShenBing.Add(s);
            });
        }
        return ShopList_ShenBing;
    }

    //开启界面

    public void OpenWindow()
    {
        // The deity weapon window opens only while IsCityOpen is true.
        if (IsCityOpen)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DeityWeaponWindow, false);

        }
    }

    public void CloseWindow()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DeityWeaponWindow);
    }

    public void ClearData()
    {
        ShenBingHasList.Clear();
        // Emptying the cache lets the next GetShenBingShopList rebuild it for the hero's current
        // occupation.
        ShopList_ShenBing.Clear();
    }
}
