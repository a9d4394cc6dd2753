using System;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// The altar's model preview window. It holds three panels and HKDestinyDataManager fills one of
/// them: ShowUI for a drawn or listed prize, pieceDetail for a mercenary shard, pieceUi for a
/// mount.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.DestinyShowWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKDestinyShowModuleUIWindow : HKUIWindowBase
{
    public ModelShowUI ShowUI;
    public HKMercenPieceDetail pieceDetail;
    public ZuoqiShowUI pieceUi;

    /// <summary>
    /// Closes the preview and brings the altar's chests back.
    /// </summary>
    public static void CloseShowWindow()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DestinyShowWindow, true);
        HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().ShowChest();
    }

    /// <summary>
    /// A prize of an altar: its name, its item info and its title line; closing runs the action
    /// given.
    /// </summary>
    public class ModelShowUI : MonoBehaviour
    {
        public UIButton closeBtn;
        public GameObject titleGo;
        public UILabel nameLabel;
        public HKUIItemInfoPanel itemInfo;

        public HKCustomDefine.祭坛类型 jitanType;
        public HKDestinyItem item;
        private Action actionClose;

        void Start()
        {
            if (closeBtn != null) EventDelegate.Add(closeBtn.onClick, OnClose);
        }

        public void SetData(HKCustomDefine.祭坛类型 _jitanType, HKDestinyItem _item, Action _action, bool _showTitle = true)
        {
            gameObject.SetActive(true);
            jitanType = _jitanType;
            item = _item;
            actionClose = _action;
            if (titleGo != null) titleGo.SetActive(_showTitle);
            table_item_model model = null;
            if (_item != null && _item.currData != null)
            {
                model = _item.currData.ItemModelData;
            }
            if (model != null)
            {
                if (nameLabel != null) nameLabel.text = model.name_i18n;
                if (itemInfo != null) itemInfo.SetData(model);
            }
        }

        void OnClose()
        {
            gameObject.SetActive(false);
            if (actionClose != null)
            {
                actionClose();
            }
            CloseShowWindow();
        }
    }

    /// <summary>
    /// A mount prize: its item info and lottery row.
    /// </summary>
    public class ZuoqiShowUI : MonoBehaviour
    {
        public UIButton closeBtn;
        public UILabel nameLabel;
        public HKUIItemInfoPanel itemInfo;

        public table_item_model data;
        public table_equip_lottery lotteryData;

        void Start()
        {
            if (closeBtn != null) EventDelegate.Add(closeBtn.onClick, OnClose);
        }

        public void SetData(table_item_model _data, table_equip_lottery _lotteryData)
        {
            gameObject.SetActive(true);
            data = _data;
            lotteryData = _lotteryData;
            if (_data != null)
            {
                if (nameLabel != null) nameLabel.text = _data.name_i18n;
                if (itemInfo != null) itemInfo.SetData(_data);
            }
        }

        void OnClose()
        {
            gameObject.SetActive(false);
            CloseShowWindow();
        }
    }
}
