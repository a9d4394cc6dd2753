using UnityEngine;

/// <summary>
/// The VIP chest of the altar window. It draws one item at a time (the ten-result view redraws
/// a single item for the VIP kind), so the ten-draw button stays hidden; everything else is the
/// base chest.
/// </summary>
public class HKDestinyChestItemVip : HKDestinyChestItem
{
    public override void SetDozenState()
    {
        if (dozen_btn != null)
        {
            dozen_btn.gameObject.SetActive(false);
        }
    }
}
