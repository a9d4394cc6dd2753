using UnityEngine;

/// <summary>
/// 翅膀预览穿戴: shows a wing's model as worn.
/// </summary>
[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.WingPreviewWearView, LayerType = GameCoreLib.WindowLayerType.PrimaryWindow)]
public class HKUIWingPreviewWearView : HKUIWingViewBase
{
    public HKUIWingModelPart wingModelPart;

    /// <summary>
    /// 当前预览的翅膀
    /// </summary>
    [HideInInspector]
    public HKWingItemData previewWingData;

    public override void OnOpen()
    {
        base.OnOpen();
        previewWingData = null;
        if (null != wingModelPart)
        {
            wingModelPart.parentWin = this;
            wingModelPart.currViewType = HKUIWingPicGridPart.WingViewType.WingMainView;
            wingModelPart.InitData();
        }
    }

    /// <summary>
    /// Previews the wing the parent window has selected.
    /// </summary>
    public override void RefershData()
    {
        base.RefershData();
        Preview(null != winParent ? winParent.currWingData : null);
    }

    /// <summary>
    /// Previews the wing with this id (the one just put on).
    /// </summary>
    public void PreviewWearingByWingId(int _wingId)
    {
        Preview(HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingItemById(_wingId));
    }

    private void Preview(HKWingItemData _data)
    {
        previewWingData = _data;
        if (null != _data && null != wingModelPart)
        {
            wingModelPart.RefershWingModelData(_data);
        }
    }
}
