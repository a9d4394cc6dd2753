using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// Another player's worn equipment, one slot per equipment position; clicking a filled slot hands
/// its item to OnEquipItemClick.
/// </summary>
public class HKOtherHeroEquip : MonoBehaviour
{
    /// <summary>
    /// The parameter is the clicked slot's item (the signature is a guess: the code names only the
    /// delegate type).
    /// </summary>
    public delegate void OnEquipItemClickDelegate(HKItemDataL _item);

    /// <summary>
    /// The slots, in the order of HKItemDefine.装备部位 starting at 头盔 (slot i shows position i + 1).
    /// </summary>
    public HKUIItem[] equipItems = new HKUIItem[0];

    public OnEquipItemClickDelegate OnEquipItemClick;

    public HKOtherHeroInfoData heroInfo;

    private readonly Dictionary<GameObject, HKItemDataL> itemBySlot = new Dictionary<GameObject, HKItemDataL>();

    public void SetData(HKOtherHeroInfoData _heroInfo)
    {
        heroInfo = _heroInfo;
        itemBySlot.Clear();
        for (int i = 0; i < equipItems.Length; i++)
        {
            HKUIItem slot = equipItems[i];
            if (slot == null)
            {
                continue;
            }
            HKItemDataL item = _heroInfo == null ? null : _heroInfo.getItemByPostion((HKItemDefine.装备部位)(i + 1));
            slot.gameObject.SetActive(true);
            if (item != null)
            {
                slot.SetData(item.itemModel, CommonTools.HKUIItemType.None, HKUIDefine.WindowType.None);
                itemBySlot[slot.gameObject] = item;
                UIEventListener.Get(slot.gameObject).onClick = OnSlotClick;
            }
            else
            {
                UIEventListener.Get(slot.gameObject).onClick = null;
            }
        }
    }

    void OnSlotClick(GameObject _go)
    {
        HKItemDataL item;
        if (OnEquipItemClick != null && itemBySlot.TryGetValue(_go, out item))
        {
            OnEquipItemClick(item);
        }
    }
}
