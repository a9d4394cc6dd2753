using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The list of forge equipment slots; the Lua hotfix bridge wraps its click and auto-select
/// handlers (the click handler shares the bridge's signature with HKForgeEquipItem's; the
/// auto-select handler is the bridge's bool(HKForgeEquipItem) predicate).
/// </summary>
public class HKForgeEquipItemContainer : MonoBehaviour
{
    public delegate void OnItemClickDelegate(HKForgeEquipItem _item);
    public delegate bool AutoSelectDelegate(HKForgeEquipItem _item);

    /// <summary>
    /// The slot entries, one per equipment position.
    /// </summary>
    public List<HKForgeEquipItem> items = new List<HKForgeEquipItem>();

    public OnItemClickDelegate onItemClick = null;

    /// <summary>
    /// The selected entry.
    /// </summary>
    public HKForgeEquipItem currItem;

    void Awake()
    {
        for (int i = 0; i < items.Count; i++)
        {
            items[i].onItemClick = OnItemClick;
        }
    }

    /// <summary>
    /// Selects the first entry that _select accepts, as if it had been clicked.
    /// </summary>
    public void CustomSelect(AutoSelectDelegate _select)
    {
        for (int i = 0; i < items.Count; i++)
        {
            if (_select(items[i]))
            {
                OnItemClick(items[i]);
                return;
            }
        }
    }

    /// <summary>
    /// The slot at _pos changed on the server: its entry is redrawn, and every red-dot tip with it.
    /// </summary>
    public void ItemChange(HKItemDefine.装备部位 _pos)
    {
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].equip_pos == _pos)
            {
                items[i].Refresh();
            }
            else
            {
                items[i].RefreshTip();
            }
        }
    }

    void OnItemClick(HKForgeEquipItem _item)
    {
        currItem = _item;
        for (int i = 0; i < items.Count; i++)
        {
            items[i].SetSelected(items[i] == _item);
        }
        if (onItemClick != null)
        {
            onItemClick(_item);
        }
    }
}
