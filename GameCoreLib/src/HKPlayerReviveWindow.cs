/*
 * The revive window. SetData stores the revive type sent by the server. Each button sends a revive
 * request, with true for the paid revive and false for the free one, and then closes this window
 * by its window type.
 */
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 玩家死亡后的复活窗口（服务器 100924 回复打开）：按回复给出的复活类型，可付费原地复活或免费复活
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.PlayerReviveWindow,
                LayerType = WindowLayerType.PrimaryWindow)]
public class HKPlayerReviveWindow : HKUIWindowBase
{
    public UIButton btnReviveCost;
    public UIButton btnReviveFree;

    /// <summary>
    /// 服务器给的复活类型
    /// </summary>
    private int reviveType;

    private void Awake()
    {
        // Both buttons are optional; a missing one is simply not wired.
        if (btnReviveCost != null)
        {
            EventDelegate.Add(btnReviveCost.onClick, OnReviveCostClick);
        }
        if (btnReviveFree != null)
        {
            EventDelegate.Add(btnReviveFree.onClick, OnReviveFreeClick);
        }
    }

    public void SetData(int _type)
    {
        reviveType = _type;
    }

    private void OnReviveCostClick()
    {
        // The window closes right after the request is sent, without waiting for the reply.
        HKRequestReviveManager.RequestRevive(true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PlayerReviveWindow);
    }

    private void OnReviveFreeClick()
    {
        HKRequestReviveManager.RequestRevive(false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PlayerReviveWindow);
    }
}
