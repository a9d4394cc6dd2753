using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 荣耀神兵窗体: opening it asks the server for the deity weapons (106101, 请求显示神兵界面) and
/// their shop list (106103), whose reply (C106111) fills HKShenBingManager and DeityWeaponWindowData.
/// It shows the weapon on offer (bought with 106105, or received with 106116) and the owned
/// weapons, each worn or taken off (106112) and upgraded (106115, one level 1 or all at once 2).
/// The replies redraw it: those that refresh the menu's deity weapon button, and the wear and
/// upgrade replies through HKShenBingManager.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.DeityWeaponWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class DeityWeaponWindow : HKUIWindowBase
{
    public UIButton closeBtn;

    public UILabel offerNameLabel;
    public UILabel storageLabel;
    public UIButton buyBtn;
    public UIButton receiveBtn;
    public UIButton upgradeAllBtn;

    public UIGrid weaponGrid;
    /// <summary>
    /// The row prefab; rows are kept and reused, the spare ones hidden.
    /// </summary>
    public DeityWeaponItem itemPrefab;

    private List<DeityWeaponItem> rows = new List<DeityWeaponItem>();

    /// <summary>
    /// The row last picked; the one-click upgrade acts on it.
    /// </summary>
    private HKShenBingInfo selected;

    void Awake()
    {
        itemPrefab.gameObject.SetActive(false);
        EventDelegate.Add(closeBtn.onClick, () =>
        {
            HKSingletonInst<DeityWeaponWindowData>.GetInstance().CloseWindow();
        });
        EventDelegate.Add(buyBtn.onClick, () =>
        {
            HKRequestManager.getInstance().BuyShenBingShopItem(HKSingletonInst<DeityWeaponWindowData>.GetInstance().ShopDeityWeaponId);
        });
        EventDelegate.Add(receiveBtn.onClick, () =>
        {
            HKRequestManager.getInstance().ReceiveShenbing();
        });
        EventDelegate.Add(upgradeAllBtn.onClick, () =>
        {
            if (null != selected)
            {
                HKRequestManager.getInstance().UpGradShenBing(selected.ShenBingID, 2);
            }
        });
    }

    public override void OnOpen()
    {
        base.OnOpen();
        Refresh();
        HKRequestManager.getInstance().ReqShowShenBingMenuWin();
        HKRequestManager.getInstance().GetShenBingList();
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        OnEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, (obj) =>
        {
            if (obj is HKModuleDefine.moduleType && (HKModuleDefine.moduleType)obj == HKModuleDefine.moduleType.DeityWeapon)
            {
                Refresh();
            }
        });
    }

    /// <summary>
    /// Draws the offer (bought or not, the money recharged towards it) and the owned weapons.
    /// </summary>
    public void Refresh()
    {
        DeityWeaponWindowData data = HKSingletonInst<DeityWeaponWindowData>.GetInstance();
        table_weapon offer = data.GetDeityWeaponInfo();
        table_item_model offerItem = null != offer ? DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(offer.item_id) : null;
        offerNameLabel.text = null != offerItem ? offerItem.name_i18n : string.Empty;
        storageLabel.text = data.StorageValue.ToString();
        buyBtn.gameObject.SetActive(null != offer && data.IsGouMai == 0);
        receiveBtn.gameObject.SetActive(null != offer && data.IsGouMai == 0);

        List<HKShenBingInfo> owned = new List<HKShenBingInfo>(HKSingletonInst<HKShenBingManager>.GetInstance().ShenBingHasDic.Values);
        for (int i = 0; i < owned.Count; i++)
        {
            if (i == rows.Count)
            {
                GameObject go = NGUITools.AddChild(weaponGrid.gameObject, itemPrefab.gameObject);
                DeityWeaponItem row = go.GetComponent<DeityWeaponItem>();
                row.onWearClick = OnWearClick;
                row.onUpgradeClick = OnUpgradeClick;
                rows.Add(row);
            }
            rows[i].gameObject.SetActive(true);
            rows[i].SetData(owned[i]);
        }
        for (int i = owned.Count; i < rows.Count; i++)
        {
            rows[i].gameObject.SetActive(false);
        }
        weaponGrid.repositionNow = true;
    }

    /// <summary>
    /// A worn weapon is taken off (0), any other put on (1).
    /// </summary>
    void OnWearClick(DeityWeaponItem _row)
    {
        selected = _row.info;
        HKRequestManager.getInstance().RequestChuanShenbing(_row.info.ShenBingID, (byte)(_row.info.State == 1 ? 0 : 1));
    }

    void OnUpgradeClick(DeityWeaponItem _row)
    {
        selected = _row.info;
        HKRequestManager.getInstance().UpGradShenBing(_row.info.ShenBingID, 1);
    }
}
