using System;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// A small popup beside an element button: the title, the element of a mercenary model and the
/// element it is strong against. A click on its mask closes it and runs the callback Play was given.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ElementDesWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIElementDesWindow : HKUIWindowBase
{
    public GameObject mask;
    public Transform content;
    public UILabel labelTitle;
    public UILabel labelElement;
    public UISprite spriteElement;
    public UILabel labelRestraint;

    /// <summary>
    /// The mercenary model row shown.
    /// </summary>
    public table_mercen_model currModel;

    private Action onClose;

    void Awake()
    {
        if (mask != null) UIEventListener.Get(mask).onClick = (go) => Close();
    }

    /// <summary>
    /// Shows the element of the mercenary model with id _modelId under _title.
    /// </summary>
    public void SetData(int _modelId, string _title)
    {
        if (labelTitle != null) labelTitle.text = _title;
        currModel = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenModelById(_modelId);
        if (currModel == null)
        {
            return;
        }
        if (labelElement != null) labelElement.text = CommonTools.GetMercenElementName(currModel);
        if (spriteElement != null)
        {
            HKIconManager.SetImage(spriteElement, HKAtlasDefine.ITEM_ICON_N, HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetIconNameByElement(currModel.element), false);
        }
        if (labelRestraint != null)
        {
            // The element this one is strong against is the one whose restraint element it is.
            string restrained = string.Empty;
            foreach (HKSpriteDefine.HKElementDefine e in Enum.GetValues(typeof(HKSpriteDefine.HKElementDefine)))
            {
                if (e != HKSpriteDefine.HKElementDefine.NONE && CommonTools.GetRestraintElement((int)e) == currModel.element)
                {
                    restrained = CommonTools.GetElementNameByID((int)e);
                    break;
                }
            }
            labelRestraint.text = restrained;
        }
    }

    /// <summary>
    /// Places the popup at the world position _position (the button clicked) and keeps _onClose
    /// for when it closes.
    /// </summary>
    public void Play(Vector3 _position, Action _onClose)
    {
        onClose = _onClose;
        Transform t = content != null ? content : transform;
        t.position = _position;
    }

    void Close()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ElementDesWindow, true);
        Action action = onClose;
        onClose = null;
        if (action != null)
        {
            action();
        }
    }
}
