/*
 * Shows one shop, picked by mall type, in a modal window that reuses the shared normal-shop panel.
 * RefershData stores the type and reads that type's shop table row to get the description id. It
 * then sets the title and currency display and opens the panel for the type. Closing calls the
 * panel's own close, resets the shop-management red state and sends a global event so mall buttons
 * can refresh.
 */
using CatLib;
using DG.Tweening;
using GameCoreLib;
using ElnoDex;
using UnityEngine;

/// <summary>
/// 打开通用商店界面（猎杀商店，虚空商店等共有商店用这个界面打开）
/// </summary>

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MallChildWindow, LayerType = WindowLayerType.ModalWindow)]
public class CommonMallChildWindow : HKUIWindowBase, HKGuideCommpant
{
    public HKUIMallNornal mallNornal;
    public UIButton b_CloseSelfWin;//关闭当前界面
    public HKShowDescButton btnShowDes;
    public HKTreaSureManager treaSureManagerWin;//货币显示
    HKMallDefine.MallType shopType;


    public void Awake()
    {
        EventDelegate.Add(b_CloseSelfWin.onClick, OnBtnClick);
    }

    /// <summary>
    /// Reads shopType, so the title and currency are only right after RefershData has stored the
    /// type; before that the field holds the enum's zero value.
    /// </summary>
    void SetData()
    {
        HKMallDefine.SetTitle(titleLabel, shopType);
        HKMallDefine.SetTreaSure(treaSureManagerWin, shopType);
    }

    void OnBtnClick()
    {
        // UIButton.current tells which button fired this shared handler, and only the close button
        // does anything.
        UIButton _btn = UIButton.current;
        if (_btn == b_CloseSelfWin)//关闭当前界面
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MallChildWindow);
            return;
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
    }

    public override void OnClose()
    {
        base.OnClose();
        mallNornal.OnClose();
        HKMallDefine.ResetMallManageWinRed();
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Rift_RefershMallBtn);
    }

    public void RefershData(HKMallDefine.MallType _shopType)
    {
        // Stored first, because SetData and mallNornal.Open below both read the field.
        this.shopType = _shopType;
        var _tableShopMultiType = DataBaseManager<HKShopMultiTypeManager, table_shop_multi_type>.GetInstance().GetTableById((int)shopType);
        btnShowDes.descId = _tableShopMultiType.model_desc_id;
        SetData();
        mallNornal.Open(shopType);
    }

    public override void OnDispose()
    {
        base.OnDispose();
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventUpdate_PeeragShopView);
    }

    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {
    }

    void HKGuideCommpant.GuideClear()
    {
    }
}
