using UnityEngine;

/// <summary>
/// The list of forge equipment slots; the Lua hotfix bridge wraps its click and auto-select
/// handlers (the click handler shares the bridge's signature with HKForgeEquipItem's).
/// </summary>
public class HKForgeEquipItemContainer : MonoBehaviour
{
    public delegate void OnItemClickDelegate(HKForgeEquipItem _item);
    public delegate void AutoSelectDelegate(HKForgeEquipItemContainer _container);
}
