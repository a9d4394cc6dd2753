using UnityEngine;

/// <summary>
/// 神兵列表的一行: one owned deity weapon (HKShenBingInfo) in the deity weapon window, with its
/// wear/take-off and upgrade buttons; the window hands in what the buttons do.
/// </summary>
public class DeityWeaponItem : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel stateLabel;
    public UIButton wearBtn;
    public UIButton upgradeBtn;

    [HideInInspector]
    public HKShenBingInfo info;

    public System.Action<DeityWeaponItem> onWearClick;
    public System.Action<DeityWeaponItem> onUpgradeClick;

    void Awake()
    {
        EventDelegate.Add(wearBtn.onClick, () => { if (null != onWearClick) onWearClick(this); });
        EventDelegate.Add(upgradeBtn.onClick, () => { if (null != onUpgradeClick) onUpgradeClick(this); });
    }

    /// <summary>
    /// Shows the weapon's name (its table_weapon row's item), level and whether it is worn.
    /// </summary>
    public void SetData(HKShenBingInfo _info)
    {
        info = _info;
        table_weapon weapon = DataBaseManager<WeaponManager, table_weapon>.GetInstance().GetDataById(_info.ShenBingID);
        table_item_model item = null != weapon ? DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(weapon.item_id) : null;
        nameLabel.text = null != item ? item.name_i18n : _info.ShenBingID.ToString();
        levelLabel.text = "Lv." + _info.ShenBingLevel;
        stateLabel.text = _info.State == 1 ? HKI18NDefine.Deity_Weapon_Tip2.ToRedColor() : HKI18NDefine.Deity_Weapon_Tip1.ToGreenColor();
    }
}
