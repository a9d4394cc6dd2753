using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 限时特惠页签的道具 (ReqXianshitehuiItemForTypeId): the layout is a guess, in the order of
/// HKXianshitehuiItemManager.GetXianshitehuiItemByTypeId's parameters: the type id (int), then a count
/// byte and the ids of the items the hero has bought (int each). The open window shows the goods of
/// that type when it is the selected one.
/// </summary>
public class C104402_XianshitehuiItemForTypeId_Back
{
    public static void parseData()
    {
        int _typeId = HKNetWorkMessageBack.ReadInt();
        int count = HKNetWorkMessageBack.ReadByte();
        List<int> _buyList = new List<int>();
        for (int i = 0; i < count; i++)
        {
            _buyList.Add(HKNetWorkMessageBack.ReadInt());
        }
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (!ui.IsOpen(HKUIDefine.WindowType.XianshitehuiWindow))
        {
            return;
        }
        HKUIXianshitehuiWindow window = ui.GetWindow<HKUIXianshitehuiWindow>(HKUIDefine.WindowType.XianshitehuiWindow, false);
        if (window.currTypeItem == null || window.currTypeItem.currModel.id != _typeId)
        {
            return;
        }
        window.SetRight(DataBaseManager<HKXianshitehuiItemManager, table_xianshitehui_item>.GetInstance().GetXianshitehuiItemByTypeId(_typeId, _buyList));
    }
}
