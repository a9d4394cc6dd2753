using System;

/// <summary>
/// 荣耀神兵界面的数据: the weapon on offer, its countdown, whether it is bought and the money
/// recharged towards it, as the 1061xx replies set them.
/// </summary>
public class DeityWeaponWindowData : HKSingletonInst<DeityWeaponWindowData>
{
    /// <summary>
    /// 荣耀神兵的id (table_weapon id).
    /// </summary>
    public int ShopDeityWeaponId;

    /// <summary>
    /// 倒计时, counted from dateTime.
    /// </summary>
    public long TimeLong;
    public DateTime dateTime;

    /// <summary>
    /// 1 when the offered weapon is already owned, else 0.
    /// </summary>
    public int IsGouMai;

    /// <summary>
    /// 充值金额
    /// </summary>
    public float StorageValue;

    /// <summary>
    /// When false, OpenWindow does nothing.
    /// </summary>
    public bool IsCityOpen = true;

    /// <summary>
    /// The table row of the weapon on offer; null when the id is not in the table.
    /// </summary>
    public table_weapon GetDeityWeaponInfo()
    {
        return DataBaseManager<WeaponManager, table_weapon>.GetInstance().GetDataById(ShopDeityWeaponId);
    }

    /// <summary>
    /// Runs _heroAction when the role is the local hero, else _otherAction with the role id.
    /// </summary>
    public void HeroEyeShotAction(int _roleId, Action _heroAction, Action<int> _otherAction)
    {
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (hero != null && hero.Data.id == _roleId)
        {
            if (_heroAction != null)
                _heroAction();
        }
        else if (_otherAction != null)
        {
            _otherAction(_roleId);
        }
    }

    //开启界面
    public void OpenWindow()
    {
        if (IsCityOpen)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DeityWeaponWindow, false);
        }
    }

    public void CloseWindow()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DeityWeaponWindow);
    }

    /// <summary>
    /// 荣耀神兵活动关闭: the window closes and the menu button drops the module.
    /// </summary>
    public void RYSBModuleClose()
    {
        CloseWindow();
        CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.DeityWeapon);
    }
}
