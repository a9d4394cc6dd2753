using System;
using UnityEngine;

/// <summary>
/// The showcase panel of the recruit window: shows the mercenary or item of a card large, with
/// or without its title, and on close runs the action it was given (the ten-draw reveal waits for
/// it before revealing the next card).
/// </summary>
public class HKDestinyShowUI : MonoBehaviour
{
    public UISprite spriteIcon;
    public UILabel nameLabel;
    public GameObject titleGo;
    public UIButton closeBtn;

    /// <summary>
    /// The card shown.
    /// </summary>
    public HKDestinyItem currItem;

    private Action closeAction;

    void Awake()
    {
        if (closeBtn != null)
        {
            EventDelegate.Add(closeBtn.onClick, OnClose);
        }
    }

    public void SetMercenData(HKDestinyItem _item, Action _action = null, bool _showTitle = true)
    {
        currItem = _item;
        closeAction = _action;
        gameObject.SetActive(true);
        if (titleGo != null)
        {
            titleGo.SetActive(_showTitle);
        }
        HKMercenAndItemModel data = _item != null ? _item.currData : null;
        if (data == null)
        {
            return;
        }
        if (data.type == HKMercenAndItemModel.recruityType.mercen && data.mercenBaseData != null && data.mercenBaseData.model != null)
        {
            table_mercen_model model = data.mercenBaseData.model;
            if (spriteIcon != null)
            {
                HKIconManager.SetImage(spriteIcon, HKAtlasDefine.MERCEN_ICON_N, model.icon, false);
            }
            if (nameLabel != null)
            {
                nameLabel.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(model.grade), model.m_name_i18n);
            }
            return;
        }
        table_item_model item = data.ItemModelData;
        if (item == null)
        {
            return;
        }
        if (spriteIcon != null)
        {
            HKIconManager.SetImage(spriteIcon, HKAtlasDefine.ITEM_ICON_N, item.icon, false);
        }
        if (nameLabel != null)
        {
            nameLabel.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(item.grade), item.name_i18n);
        }
    }

    void OnClose()
    {
        gameObject.SetActive(false);
        Action action = closeAction;
        closeAction = null;
        if (action != null)
        {
            action();
        }
    }
}
