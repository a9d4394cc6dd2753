/*
 * The season main window. On open it hides the last-reward and preview sub-views and requests
 * season data; its buttons open those sub-views or the ranking window, or close the window. The
 * treasure bar is limited to the season score, and the main view takes part in event registration
 * and closing.
 */
using UnityEngine;

using GameCoreLib;
using UnityEngine.SceneManagement;
/// <summary>
/// 赛季窗体类
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SaijiWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUISaijiWindow : HKUIWindowBase
{

    public UIButton closeBtn;

    public HKTreaSureManager treasureManager;

    public UIButton saijiRewardBtn;

    public UIButton saijiRankBtn;

    public UIButton stagePreviewBtn;

    public HKUISaijiMainView mainView;

    public HKUISaijiLastRewardView lastRewardView;

    public HKUISaijiStagePreviewView saijiPreviewView;
    

    void Start()
    {
        EventDelegate.Add(this.closeBtn.onClick, EventClick_CloseBtn);

        // The three buttons share one handler that tells them apart by UIButton.current.
        EventDelegate.Add(this.saijiRewardBtn.onClick, EventClick_Btns);
        EventDelegate.Add(this.stagePreviewBtn.onClick, EventClick_Btns);
        EventDelegate.Add(this.saijiRankBtn.onClick, EventClick_Btns);

        // Clearing before adding leaves the season score as the only treasure type shown.
        this.treasureManager.treasureDefineList.Clear();
        this.treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.SaijiScore);
        this.treasureManager.Refresh();
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        mainView.RegisterEvent();
    }

    public override void OnOpen()
    {
        base.OnOpen();

        lastRewardView.gameObject.SetActive(false);
        saijiPreviewView.gameObject.SetActive(false);

        HKRequestManager.getInstance().ReqSeasonData();
    }

    void EventClick_CloseBtn()
    {
        // Only the close button gets through, so the handler does nothing when another button
        // triggers it.
        if(UIButton.current == this.closeBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SaijiWindow, true);
        }
    }

    void EventClick_Btns()
    {
        var go = UIButton.current;
        if(go == this.saijiRewardBtn)
        {
            lastRewardView.gameObject.SetActive(true);
            lastRewardView.RefershData();
        }
        else if(go == this.stagePreviewBtn)
        {
            saijiPreviewView.gameObject.SetActive(true);
            saijiPreviewView.RefershData();
        }
        else if(go == this.saijiRankBtn)
        {
            HKSingletonMonoBehaviour<HKRankingDataManager_New>.GetInstance().OpenRankWinByModelId(1209, false);
        }
    }


    public override void OnClose()
    {
        mainView.OnClose();
        base.OnClose();
    }

}
