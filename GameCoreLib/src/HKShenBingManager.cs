using System.Collections.Generic;

/// <summary>
/// 神兵管理: the deity weapons the hero owns, keyed by weapon id, as the 1061xx replies fill them.
/// </summary>
public class HKShenBingManager : HKSingletonInst<HKShenBingManager>
{
    /// <summary>
    /// 已拥有的神兵; State 1 is the worn one.
    /// </summary>
    public Dictionary<int, HKShenBingInfo> ShenBingHasDic = new Dictionary<int, HKShenBingInfo>();

    /// <summary>
    /// Records a wear change: the weapon takes the new state, and when it is put on (1) every other
    /// owned weapon is taken off, since only one is worn. An id not owned is only logged. The role
    /// info's list (by shop row) takes it too, the row whose item is the weapon's.
    /// </summary>
    public void ShenBingHasListCheageState(int _id, byte _state)
    {
        int weaponItem = DataBaseManager<WeaponManager, table_weapon>.GetInstance().GetDataById(_id).item_id;
        ShenBingHasListSetState(DataBaseManager<HKtable_shopManager, table_shop>.GetInstance().GetItemIDByShopID(weaponItem), _state);
        HKShenBingInfo info;
        if (!ShenBingHasDic.TryGetValue(_id, out info))
        {
            HKDebug.Error("未拥有的神兵改变了穿戴状态  id为：" + _id);
            return;
        }
        if (_state == 1)
        {
            foreach (var pair in ShenBingHasDic)
            {
                pair.Value.State = 0;
            }
        }
        info.State = _state;
    }

    /// <summary>
    /// The role info's deity list (HKUIRoleInfoViewData.ShenBingHasList, by shop row id) takes a wear
    /// change: the row its state, and when it is put on (1) every other row is taken off (0).
    /// </summary>
    public void ShenBingHasListSetState(int _shopId, int _state)
    {
        Dictionary<int, int> list = HKSingletonInst<HKUIRoleInfoViewData>.GetInstance().ShenBingHasList;
        if (_state == 1)
        {
            foreach (int shopId in new List<int>(list.Keys))
            {
                list[shopId] = 0;
            }
        }
        list[_shopId] = _state;
    }

    /// <summary>
    /// 刷新神兵的穿戴状态: the role info view redraws its selected weapon and the deity weapon
    /// window its list, while they are open.
    /// </summary>
    public void ShutEquipState()
    {
        RefreshDeityWeaponWindow();
        HKSingletonInst<HKUIRoleInfoViewData>.GetInstance().ShutEquipState();
    }

    /// <summary>
    /// 神兵升级后刷新: the role info view rebuilds its weapon list (levels changed) and the deity
    /// weapon window its list, while they are open.
    /// </summary>
    public void ShutEquipState_upGrade()
    {
        RefreshDeityWeaponWindow();
        HKSingletonInst<HKUIRoleInfoViewData>.GetInstance().ShowShenBingBag();
    }

    private void RefreshDeityWeaponWindow()
    {
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.DeityWeaponWindow))
        {
            ui.GetWindow<DeityWeaponWindow>(HKUIDefine.WindowType.DeityWeaponWindow, false).Refresh();
        }
    }
}
