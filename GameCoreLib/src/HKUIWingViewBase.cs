using UnityEngine;

/// <summary>
/// 翅膀界面里的子界面（主面板、汇象、进阶、镶嵌、预览、属性等）的基类：记着打开它的翅膀窗口，
/// 由各个部件（HKUIWingPartBase）组成，选中翅膀时由翅膀列表通知
/// </summary>
public class HKUIWingViewBase : HKUIWindowBase
{
    /// <summary>
    /// 打开本界面的翅膀窗口
    /// </summary>
    [HideInInspector]
    public HKUIWingWindow winParent;

    /// <summary>
    /// 刷新界面上的数据
    /// </summary>
    public virtual void RefershData()
    {
    }

    /// <summary>
    /// 翅膀列表中选中了一个翅膀
    /// </summary>
    public virtual void ClickWingPicItem(HKUIWingPicItem _picItem)
    {
    }
}
