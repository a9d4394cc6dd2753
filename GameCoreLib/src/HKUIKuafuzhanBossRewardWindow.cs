/*
 * Modal window that lists the boss reward tiers. Each time it opens, every item in items rebuilds
 * its rewards and button. ChangeBtnState lets other code refresh only the claim buttons, for
 * example after a claim.
 */
using GameCoreLib;

using UnityEngine;


[HKUITypeDefine(WindowType = HKUIDefine.WindowType.KuafuzhanBossRewardWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIKuafuzhanBossRewardWindow : HKUIWindowBase
{
    public UIButton btnClose;
    public HKUIKuafuzhanBossRewardItem[] items;

    private void Awake()
    {
        EventDelegate.Add( btnClose.onClick , OnBtnClick );
    }
    public override void OnOpen()
    {
        base.OnOpen();
        SetData();
    }
    public override void OnClose()
    {
        base.OnClose();
    }
    private void OnBtnClick()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow( HKUIDefine.WindowType.KuafuzhanBossRewardWindow);
    }
    private void SetData()
    {
        for (int i = 0; i < items.Length; i++)
        {
            items[i].SetData();
        }
    }
    /// <summary>
    /// 改变按钮状态
    /// </summary>
    public void ChangeBtnState()
    {
        for (int i = 0; i < items.Length; i++)
        {
            items[i].ChangeBtnState();
        }
    }
}
