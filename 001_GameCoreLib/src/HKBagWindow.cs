using System.Collections.Generic;
using GameCoreLib;

/// <summary>
/// 背包: the bag's items, one HKItemViewL row each, in HKItemDataL's sort order. A row opens the
/// item's tips, whose use, source, merge and sell buttons show only while this window is open.
/// The rows are drawn again whenever the goods change.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.BagWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKBagWindow : HKUIWindowBase
{
    public AdvenceListContent itemList;

    public UIButton closeBtn;

    void Awake()
    {
        itemList.onItemClick = OnItemClick;
        EventDelegate.Add(closeBtn.onClick, () =>
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.BagWindow, true);
        });
    }

    public override void OnOpen()
    {
        base.OnOpen();
        Refresh();
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        OnEvent(HKDispatcherEventDefine.Global_Goods_Change_Event, (obj) =>
        {
            Refresh();
        });
    }

    public void Refresh()
    {
        List<HKItemDataL> items = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetItemsInBag();
        items.Sort();
        itemList.setData(items.ConvertAll<object>(item => item));
    }

    void OnItemClick(BaseListItem _item)
    {
        HKItemViewL view = _item as HKItemViewL;
        if (view == null || view.data == null)
        {
            return;
        }
        HKUICommonItemTipsWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUICommonItemTipsWindow>(HKUIDefine.WindowType.CommonItemTipsWindow);
        if (window != null)
        {
            window.setItemData(view.data);
        }
    }
}
