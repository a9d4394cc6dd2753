using UnityEngine;

/// <summary>
/// 翅膀进阶面板: the wing list with the selected wing's 进阶 part.
/// </summary>
[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.WingUpgradeGrid, LayerType = GameCoreLib.WindowLayerType.PrimaryWindow)]
public class HKUIWingUpgradeGridView : HKUIWingViewBase
{
    public HKUIWingPicGridPart wingPicGrid;

    /// <summary>
    /// The parts that show the selected wing (they read it from wingPicGrid).
    /// </summary>
    public HKUIWingPartBase[] parts = new HKUIWingPartBase[0];

    /// <summary>
    /// 进阶: raises the selected wing to its next grid (RequestWingUpgradeGrid). Absent in the wing
    /// rune-inlay view, which shares this class.
    /// </summary>
    public UIButton upgradeGridBtn;

    private void Start()
    {
        if (null != upgradeGridBtn)
        {
            EventDelegate.Add(upgradeGridBtn.onClick, EventClick_UpgradeGrid);
        }
    }

    private void EventClick_UpgradeGrid()
    {
        if (null != winParent && null != winParent.currWingData)
        {
            HKRequestManager.getInstance().RequestWingUpgradeGrid(winParent.currWingData.Id);
        }
    }

    /// <summary>
    /// What the wing list is shown for.
    /// </summary>
    protected virtual HKUIWingPicGridPart.WingViewType ViewType
    {
        get { return HKUIWingPicGridPart.WingViewType.WingUpgradeGridView; }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        if (null != wingPicGrid)
        {
            wingPicGrid.parentWin = this;
            wingPicGrid.SetWingViewType(ViewType);
            wingPicGrid.InitData();
        }
        for (int i = 0; i < parts.Length; i++)
        {
            if (null != parts[i])
            {
                parts[i].parentWin = this;
                parts[i].InitData();
            }
        }
    }

    public override void RefershData()
    {
        base.RefershData();
        if (null != wingPicGrid)
        {
            wingPicGrid.RefershData();
        }
        RefershParts();
    }

    public override void ClickWingPicItem(HKUIWingPicItem _picItem)
    {
        base.ClickWingPicItem(_picItem);
        if (null == _picItem || null == _picItem.data)
        {
            return;
        }
        if (null != winParent)
        {
            winParent.currWingData = _picItem.data;
        }
        RefershParts();
    }

    private void RefershParts()
    {
        for (int i = 0; i < parts.Length; i++)
        {
            if (null != parts[i])
            {
                parts[i].RefershData();
            }
        }
    }
}
