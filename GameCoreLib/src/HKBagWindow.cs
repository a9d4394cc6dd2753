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
    /// <summary>
    /// The row prefab (an HKItemViewL); rows are kept and reused, the spare ones hidden.
    /// </summary>
    public UnityEngine.GameObject itemPrefab;

    public UIGrid item_grid;

    public UIButton closeBtn;

    private List<HKItemViewL> rows = new List<HKItemViewL>();

    void Awake()
    {
        itemPrefab.SetActive(false);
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
        for (int i = 0; i < items.Count; i++)
        {
            if (i == rows.Count)
            {
                UnityEngine.GameObject go = NGUITools.AddChild(item_grid.gameObject, itemPrefab);
                HKItemViewL row = go.GetComponent<HKItemViewL>();
                row.onItemClick = OnItemClick;
                rows.Add(row);
            }
            rows[i].gameObject.SetActive(true);
            rows[i].OnSetItemData(i, items[i]);
        }
        for (int i = items.Count; i < rows.Count; i++)
        {
            rows[i].gameObject.SetActive(false);
        }
        item_grid.repositionNow = true;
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
