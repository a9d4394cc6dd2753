using GameCoreLib;
using UnityEngine;

/// <summary>
/// 锻造窗体: its tabs (star-up, inlay, refine) are chosen through SelectTabByIndex; each tab shows
/// its forge view (HKShengXing, HKInlay, HKRefine) inside the window. The tab order follows the
/// jumps that choose them: 0 is star-up (装备成长, Go2Growup), 1 gem inlay (宝石镶嵌,
/// Go2GemXiangqian); refine comes last.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ForgeWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKForgeWindow : HKUIWindowBase
{
    public HKUIMenuItem menuItemShengXing;
    public HKUIMenuItem menuItemInlay;
    public HKUIMenuItem menuItemRefine;
    public UIButton closeBtn;

    /// <summary>
    /// Where the chosen tab's view is placed.
    /// </summary>
    public Transform tabParent;

    void Awake()
    {
        AddTabButton(menuItemShengXing);
        AddTabButton(menuItemInlay);
        AddTabButton(menuItemRefine);
        EventDelegate.Add(closeBtn.onClick, () =>
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ForgeWindow, true);
        });
    }

    public override void OnOpen()
    {
        base.OnOpen();
        CheckModuleOpen();
        OnTabButtonClick(menuItemShengXing);
    }

    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        if (currTabItem == _menuClickItem)
        {
            return;
        }
        base.OnTabButtonClick(_menuClickItem);
        CloseTabs();
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (currTabItem == menuItemShengXing)
        {
            ui.Attach<HKShengXing>(HKUIDefine.WindowType.Forge_Shengxing, this, tabParent, Vector3.zero);
        }
        else if (currTabItem == menuItemInlay)
        {
            ui.Attach<HKInlay>(HKUIDefine.WindowType.Forge_Inlay, this, tabParent, Vector3.zero);
        }
        else if (currTabItem == menuItemRefine)
        {
            ui.Attach<HKRefine>(HKUIDefine.WindowType.Forge_Refine, this, tabParent, Vector3.zero);
        }
    }

    public override void OnClose()
    {
        base.OnClose();
        CloseTabs();
        currTabItem = null;
    }

    private void CloseTabs()
    {
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        ui.CloseWindow(HKUIDefine.WindowType.Forge_Shengxing, true);
        ui.CloseWindow(HKUIDefine.WindowType.Forge_Inlay, true);
        ui.CloseWindow(HKUIDefine.WindowType.Forge_Refine, true);
    }
}
