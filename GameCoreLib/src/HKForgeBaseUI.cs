using UnityEngine;

/// <summary>
/// Base of the forge tabs (refine, inlay, star-up): the equipment-slot list, the selected slot's
/// item face and the slot's server data. Subclasses override the virtual steps and call the base
/// first.
/// </summary>
public class HKForgeBaseUI : HKUIWindowBase, HKGuideCommpant
{
    /// <summary>
    /// The equipment-slot list on the side of the tab.
    /// </summary>
    public HKForgeEquipItemContainer equipContainer;

    /// <summary>
    /// Shows the item worn in the selected slot.
    /// </summary>
    public HKItemFace mainItem;

    /// <summary>
    /// Floating tip shown when a whole-set bonus tier is reached.
    /// </summary>
    public UILabel globalExtTipLabel;

    /// <summary>
    /// Seconds the whole-set bonus tip stays on screen.
    /// </summary>
    public float globalExtTipDuration = 2f;

    /// <summary>
    /// The selected equipment slot.
    /// </summary>
    public HKItemDefine.装备部位 e_p = HKItemDefine.装备部位.无;

    /// <summary>
    /// The server data of the selected slot (levels, gems, refine lines).
    /// </summary>
    public HKEquipPosition equip_pos;

    public override void OnOpen()
    {
        base.OnOpen();
        if (equipContainer != null)
        {
            equipContainer.onItemClick = OnEquipPositionItemClick;
        }
        if (globalExtTipLabel != null)
        {
            globalExtTipLabel.gameObject.SetActive(false);
        }
        AutoSelect();
    }

    /// <summary>
    /// Called when the tab opens to pick a slot; the subclasses choose which one.
    /// </summary>
    public virtual void AutoSelect()
    {
    }

    /// <summary>
    /// Selects the slot whose position is _pos.
    /// </summary>
    public virtual void CustomSelect(HKItemDefine.装备部位 _pos)
    {
        if (equipContainer != null)
        {
            equipContainer.CustomSelect(item => item.equip_pos == _pos);
        }
    }

    /// <summary>
    /// A slot of the list was clicked: it becomes the selected slot.
    /// </summary>
    public virtual void OnEquipPositionItemClick(HKForgeEquipItem _item)
    {
        if (_item == null)
        {
            return;
        }
        e_p = _item.equip_pos;
        equip_pos = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetEquipPosition(e_p);
    }

    /// <summary>
    /// Loads the slot's data and shows the item worn there in mainItem.
    /// </summary>
    public virtual void SetMainEquip(HKItemDefine.装备部位 _equipPos, bool showEffect)
    {
        e_p = _equipPos;
        equip_pos = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetEquipPosition(_equipPos);
        if (mainItem != null)
        {
            HKItemDataL bodyItem = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(_equipPos);
            if (bodyItem != null)
            {
                mainItem.SetData(bodyItem, _equipPos);
            }
            else
            {
                mainItem.ClearData();
            }
        }
    }

    /// <summary>
    /// Refreshes the cost part of the tab; the subclasses fill their own material faces.
    /// </summary>
    public virtual void SetMaterials()
    {
    }

    /// <summary>
    /// The server confirmed an operation on the selected slot.
    /// </summary>
    public virtual void ExecuteSucceed()
    {
        if (equip_pos == null)
        {
            equip_pos = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetEquipPosition(e_p);
        }
    }

    /// <summary>
    /// Shows the whole-set bonus tip at _pos for globalExtTipDuration seconds.
    /// </summary>
    public void ShowGlobalExtTip(string _text, Vector3 _pos)
    {
        if (globalExtTipLabel == null)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(_text, 0);
            return;
        }
        globalExtTipLabel.text = _text;
        globalExtTipLabel.transform.localPosition = _pos;
        globalExtTipLabel.gameObject.SetActive(true);
        CancelInvoke("HideGlobalExtTip");
        Invoke("HideGlobalExtTip", globalExtTipDuration);
    }

    void HideGlobalExtTip()
    {
        if (globalExtTipLabel != null)
        {
            globalExtTipLabel.gameObject.SetActive(false);
        }
    }

    public virtual void GuideProgress(HKGuideBaseData _baseData)
    {
    }

    public virtual void GuideClear()
    {
    }
}
