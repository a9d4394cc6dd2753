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
    public UIButton enterBtn;      //进入塔
    public UIButton sweepBtn;      //扫荡
    public UIButton rankBtn;       //排行
    public UILabel floorLabel;     //当前层/最高层
    public HKDarkTowerSweep sweep; //扫荡结果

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
        EventDelegate.Add(this.enterBtn.onClick, this.OnBtnClick);
        EventDelegate.Add(this.sweepBtn.onClick, this.OnBtnClick);
        EventDelegate.Add(this.rankBtn.onClick, this.OnBtnClick);
    }

    /// <summary>
    /// Enter and sweep ask for the tower and floor type the 105301 reply reported; rank shows the
    /// ranking panel, which asks for its list.
    /// </summary>
    private void OnBtnClick()
    {
        HKDarkTowerManager manager = HKSingletonInst<HKDarkTowerManager>.GetInstance();
        UIButton btn = UIButton.current;
        if (btn == this.enterBtn)
        {
            HKRequestManager.getInstance().RequestEnterTower((byte)manager.nowType, (byte)manager.nowTowerInfo.currentType);
        }
        else if (btn == this.sweepBtn)
        {
            HKRequestManager.getInstance().RequestDarkTowerSweep((byte)manager.nowType, (byte)manager.nowTowerInfo.currentType);
        }
        else if (btn == this.rankBtn)
        {
            this.ShowTargetUI(this.rank.gameObject);
            this.rank.Init(this);
        }
    }

    /// <summary>
    /// Shows the tower's progress kept by HKDarkTowerManager: current floor / best floor.
    /// </summary>
    public void RefreshFloor()
    {
        HKDarkTowerInfo info = HKSingletonInst<HKDarkTowerManager>.GetInstance().nowTowerInfo;
        this.floorLabel.text = info.currentFloor + "/" + info.maxFloor;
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
