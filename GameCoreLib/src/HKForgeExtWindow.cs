using UnityEngine;
using GameCoreLib;

/// <summary>
/// 锻造加成: the window with the forge bonuses. It holds three parts and shows one at a time:
/// the whole-set star bonus, the star bonus tiers of one slot and the whole-set inlay bonus.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ForgeExtWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKForgeExtWindow : HKUIWindowBase
{
    /// <summary>
    /// 升星总加成
    /// </summary>
    public HKForgeExtBaseUI shengxingUI;

    /// <summary>
    /// 单部位升星加成
    /// </summary>
    public HKShengXingSingleExtUI shengxingSingleUI;

    /// <summary>
    /// 镶嵌总加成
    /// </summary>
    public HKForgeExtBaseUI inlayUI;

    private void ShowOnly(MonoBehaviour _part)
    {
        if (shengxingUI != null)
        {
            shengxingUI.gameObject.SetActive(shengxingUI == _part);
        }
        if (shengxingSingleUI != null)
        {
            shengxingSingleUI.gameObject.SetActive(shengxingSingleUI == _part);
        }
        if (inlayUI != null)
        {
            inlayUI.gameObject.SetActive(inlayUI == _part);
        }
    }

    public void ShowShengXingUI()
    {
        ShowOnly(shengxingUI);
    }

    /// <summary>
    /// Shows the star bonus tiers of the slot _pos.
    /// </summary>
    public void ShowShengXingSingleUI(int _pos)
    {
        ShowOnly(shengxingSingleUI);
        if (shengxingSingleUI != null)
        {
            shengxingSingleUI.SetData(_pos);
        }
    }

    public void ShowInlayExtUI()
    {
        ShowOnly(inlayUI);
    }
}
