/*
 * Arena card window. Both reset methods walk the pooled items under CardRoot and skip the inactive
 * ones. For each shown card they recompute its unit's isShowTips from the unlock flag and
 * HKCityMainManager.showTipModules, then redraw the dot.
 */
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 竞技场的玩法卡片窗口(与DuoBaoWindow同样把各玩法做成卡片)；这里只有刷新卡片红点
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.JingJiChangWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class JingJiChangWindow : HKUIWindowBase
{
    /// <summary>
    /// 卡片所属的玩法分组；没有文件用到具体成员
    /// </summary>
    public enum GroupStyle
    {
    }

    public UIGrid CardRoot;

    /// <summary>
    /// 重新判断所有显示着的卡片的红点
    /// </summary>
    public void ResetItemsRed()
    {
        // CardRoot must be assigned. The list also includes hidden pooled items, which
        // GetShownCard filters out.
        var list = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(CardRoot.gameObject);
        for (int i = 0; i < list.Count; i++)
        {
            var card = GetShownCard(list[i]);
            if (card != null)
            {
                ResetShowTips(card);
            }
        }
    }

    /// <summary>
    /// 只重新判断某个玩法的卡片的红点
    /// </summary>
    public void ResetSingleItemRed(HKModuleDefine.moduleType _moduleType)
    {
        var list = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(CardRoot.gameObject);
        for (int i = 0; i < list.Count; i++)
        {
            var card = GetShownCard(list[i]);
            // Every shown card with this module type is updated, not just the first one.
            if (card != null && card.GetCurrCardUnit().moduleType == _moduleType)
            {
                ResetShowTips(card);
            }
        }
    }

    // Hidden pooled items are leftovers from a longer list and are skipped.
    private HKUIOtherSystemCard GetShownCard(GameObject _item)
    {
        if (!_item.activeInHierarchy)
        {
            return null;
        }
        return _item.GetComponent<HKUIOtherSystemCard>();
    }

    // A locked card never shows the dot, as in DuoBaoWindow.
    private void ResetShowTips(HKUIOtherSystemCard _card)
    {
        var unit = _card.GetCurrCardUnit();
        // The result is written onto the card unit itself, so it stays there after SetRed has
        // redrawn the card.
        unit.isShowTips = unit.isUnClock
            && HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().showTipModules.Contains(unit.moduleType);
        _card.SetRed();
    }
}
