using System.Collections.Generic;
using GameCoreLib;

/// <summary>
/// 时装窗体: the hero's 3D preview in the fashions worn (HKFashionEquipPreview) and the list of the
/// fashions owned. Opening asks the server for the fashions (GetFashionRebirthGoods); its reply
/// refreshes the window.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.FashionEquipWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKFashionEquipWindow : HKUIWindowBase
{
    public UIButton closeBtn;

    public HKFashionEquipPreview preview;

    /// <summary>
    /// The owned fashions, one line each: name and refine level.
    /// </summary>
    public UILabel fashionListLabel;

    private void Start()
    {
        EventDelegate.Add(closeBtn.onClick, EventClick_Close);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        HKRequestManager.getInstance().GetFashionRebirthGoods();
        RefreshData();
    }

    public void RefreshData()
    {
        preview.init();
        List<HKFashionEquipVo> fashions = HKSingletonMonoBehaviour<HKFashionChestDataManager>.GetInstance().GetAllFashion();
        List<string> lines = new List<string>();
        for (int i = 0; i < fashions.Count; i++)
        {
            table_item_model item = fashions[i].GetEquipModel();
            lines.Add(string.Format("{0} +{1}", null != item ? item.name_i18n : fashions[i].model.id.ToString(), fashions[i].refineLevel));
        }
        fashionListLabel.text = string.Join("\n", lines.ToArray());
    }

    private void EventClick_Close()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FashionEquipWindow, true);
    }
}
