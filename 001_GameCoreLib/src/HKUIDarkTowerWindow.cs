using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 炼狱(暗黑)之塔: the introduction, ranking and shop panels, one shown at a time, with the tower
/// currency bar. Opened as the DarkTowerWindow modal.
/// </summary>
[GameCoreLib.HKUITypeDefine(WindowType=HKUIDefine.WindowType.DarkTowerWindow, LayerType=GameCoreLib.WindowLayerType.ModalWindow)]
public class HKUIDarkTowerWindow : HKUIWindowBase
{
    public UIButton backBtn;
    public HKIntroduce introduce;
    public HKDarkTowerRank rank;
    public HKDarkTowerShop shop;
    public HKTreaSureManager treasureManager;

    [HideInInspector]
    public List<GameObject> uiList;

    private void Awake()
    {
        EventDelegate.Add(this.backBtn.onClick, new EventDelegate.Callback(this.OnWinClose));
        this.uiList = new List<GameObject>();
        this.uiList.Add(this.introduce.gameObject);
        this.uiList.Add(this.rank.gameObject);
        this.uiList.Add(this.shop.gameObject);
        // The introduction shows the tower currency and diamonds (the shop restores the same pair
        // when it goes back to it).
        this.treasureManager.treasureDefineList.Clear();
        this.treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.lianyubi);
        this.treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
        this.treasureManager.Refresh();
        base.SetTitle(HKModuleDefine.moduleType.DarkTower);
    }

    public void ShowMainUI()
    {
        this.ShowIntroduce();
    }

    public void ShowIntroduce()
    {
        this.introduce.Init();
        this.ShowTargetUI(this.introduce.gameObject);
    }

    /// <summary>
    /// Activates the target panel and hides the other registered panels.
    /// </summary>
    public void ShowTargetUI(GameObject targetUI)
    {
        for (int i = 0; i < this.uiList.Count; i++)
        {
            if (this.uiList[i].gameObject == targetUI)
            {
                targetUI.gameObject.SetActive(true);
            }
            else
            {
                this.uiList[i].gameObject.SetActive(false);
            }
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Tower variant 1 is the dark tower (the gem tower window asks for 2; guessed).
        HKRequestManager.getInstance().RequestEnterTowerUI(1);
        this.ShowMainUI();
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    private void OnWinClose()
    {
        this.introduce.MyClose();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DarkTowerWindow, true);
    }
}
