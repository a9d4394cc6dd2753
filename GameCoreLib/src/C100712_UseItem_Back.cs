using System.Collections.Generic;

/// <summary>
/// 使用道具 (reqUseItem): the used item's record (HKItemBaseCommand.parseOneItemData, num being
/// what is left), then the records of what the use gave (parseItemData, each num the new total).
/// The first gain is shown in the "got an item, use again" window.
/// </summary>
public class C100712_UseItem_Back
{
    public static void parseData()
    {
        HKItemDataL used = HKItemBaseCommand.parseOneItemData();
        List<HKItemDataL> items = HKItemBaseCommand.parseItemData();
        if (items.Count > 0)
        {
            HKGetItemCanUseWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKGetItemCanUseWindow>(HKUIDefine.WindowType.GetItemCanUseWindow);
            if (window != null)
            {
                // SetItems counts what is left as the held count less the one used, so it reads
                // the bag before the records below change it.
                int gained = items[0].num - HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(items[0].itemModelId);
                window.SetItems(used.itemModelId, new RewardItem(items[0].itemModelId, gained));
            }
        }
        items.Insert(0, used);
        HKItemBaseCommand.updateItems(items);
    }
}
