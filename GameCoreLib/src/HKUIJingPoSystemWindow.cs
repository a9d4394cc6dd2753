using GameCoreLib;

/// <summary>
/// 精魄窗体: the soul essence stage, what the next stage asks, and the button that raises it
/// (JingPoShengjie); the reply redraws it through OnUpdateInfo.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.JingPoSystemWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIJingPoSystemWindow : HKUIWindowBase
{
    public UIButton closeBtn;
    public UIButton shengjieBtn;
    public UILabel stageLabel;
    /// <summary>
    /// The gold and essence the next stage asks; empty at the top stage.
    /// </summary>
    public UILabel needLabel;

    private void Start()
    {
        EventDelegate.Add(closeBtn.onClick, EventClick_Close);
        EventDelegate.Add(shengjieBtn.onClick, EventClick_Shengjie);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        RefreshData();
    }

    public override void OnUpdateInfo()
    {
        base.OnUpdateInfo();
        RefreshData();
    }

    public void RefreshData()
    {
        JingpoModelManager manager = DataBaseManager<JingpoModelManager, table_jingpo_model>.GetInstance();
        stageLabel.text = manager.CurrStage.ToString();
        table_jingpo_model next = manager.GetDataByStage(manager.CurrStage + 1);
        needLabel.text = null == next ? string.Empty : string.Format("{0} / {1}", next.num, next.up_jinbi);
        shengjieBtn.gameObject.SetActive(null != next);
    }

    private void EventClick_Shengjie()
    {
        HKRequestManager.getInstance().JingPoShengjie();
    }

    private void EventClick_Close()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JingPoSystemWindow, true);
    }
}
