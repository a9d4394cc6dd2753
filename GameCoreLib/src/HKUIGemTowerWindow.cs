/*
 * Runs the DarkTowerTwoWindow screen. Awake hooks up the back button, registers the introduce
 * panel in uiList, clears and refreshes the treasure manager and sets the title. OnOpen requests
 * the tower UI with argument 2. ShowTargetUI makes one panel visible and hides the others. The
 * back button calls introduce.MyClose before closing the window.
 */
using System.Collections.Generic;
using UnityEngine;

[GameCoreLib.HKUITypeDefine(WindowType=HKUIDefine.WindowType.DarkTowerTwoWindow, LayerType=GameCoreLib.WindowLayerType.ModalWindow)]
public class HKUIGemTowerWindow : HKUIWindowBase
{
    public UIButton backBtn;
    public HKIntroduce introduce;
    public HKTreaSureManager treasureManager;

    [HideInInspector]
    public List<GameObject> uiList;

    private void Awake()
    {
        EventDelegate.Add(this.backBtn.onClick, new EventDelegate.Callback(this.OnWinClose));
        this.uiList = new List<GameObject>();
        // uiList holds only the introduce panel, so passing ShowTargetUI any other object hides
        // every panel.
        this.uiList.Add(this.introduce.gameObject);
        this.treasureManager.treasureDefineList.Clear();
        this.treasureManager.Refresh();
        base.SetTitle(HKModuleDefine.moduleType.GemTower);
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

    public void ShowTargetUI(GameObject targetUI)
    {
        for (int i = 0; i < this.uiList.Count; i++)
        {
            // Matches panels by GameObject identity. A target that is not in uiList is never
            // activated.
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
        HKRequestManager.getInstance().RequestEnterTowerUI(2);
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    private void OnWinClose()
    {
        this.introduce.MyClose();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DarkTowerTwoWindow, true);
    }

    /// <summary>
    /// The guide hooks are empty, so guide progress and clear calls have no effect on this window.
    /// </summary>
    public void GuideProgress(HKGuideBaseData _baseData)
    {
    }

    public void GuideClear()
    {
    }
}
