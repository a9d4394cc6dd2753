using UnityEngine;

/// <summary>
/// One equipment slot in the forge slot list: the item worn there, the slot name, a selection
/// mark and a red-dot tip that asks tipAction whether the slot can be worked on.
/// </summary>
public class HKForgeEquipItem : MonoBehaviour
{
    public delegate void OnItemClickDelegate(HKForgeEquipItem _item);

    /// <summary>
    /// Answers whether the red-dot tip shows (e.g. the slot can be upgraded now).
    /// </summary>
    public delegate bool TipActionDelegate();

    public HKItemFace itemFace;
    public UILabel nameLabel;
    public GameObject selectedGo;
    public GameObject tipGo;

    /// <summary>
    /// The equipment slot this entry stands for.
    /// </summary>
    public HKItemDefine.装备部位 equip_pos = HKItemDefine.装备部位.无;

    public OnItemClickDelegate onItemClick = null;
    public TipActionDelegate tipAction = null;

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick = delegate (GameObject _go)
        {
            OnClick();
        };
    }

    public void SetData(HKItemDefine.装备部位 _equipPos)
    {
        equip_pos = _equipPos;
        Refresh();
    }

    /// <summary>
    /// Shows the item worn in the slot (or the empty slot name) and the red-dot tip.
    /// </summary>
    public void Refresh()
    {
        HKItemDataL bodyItem = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(equip_pos);
        if (itemFace != null)
        {
            if (bodyItem != null)
            {
                itemFace.SetData(bodyItem, equip_pos);
            }
            else
            {
                itemFace.ClearData();
            }
        }
        if (nameLabel != null)
        {
            nameLabel.text = HKItemDefine.GetEquipPosName(equip_pos);
        }
        RefreshTip();
    }

    public void RefreshTip()
    {
        if (tipGo != null)
        {
            tipGo.SetActive(tipAction != null && tipAction());
        }
    }

    public void SetSelected(bool _selected)
    {
        if (selectedGo != null)
        {
            selectedGo.SetActive(_selected);
        }
    }

    public void OnClick()
    {
        if (onItemClick != null)
        {
            onItemClick(this);
        }
    }
}
