using GameCoreLib;

/// <summary>
/// 首充窗体: once the player has recharged, the claim button takes the current stage's reward
/// (RequestFirstRechargeReward; the server answers with the next stage, C103205).
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.FirstRechargeWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIFirstRechargeWindow : HKUIWindowBase
{
    public UIButton getBtn;

    void Awake()
    {
        EventDelegate.Add(getBtn.onClick, OnGetClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        OnUpdateInfo();
    }

    public override void OnUpdateInfo()
    {
        getBtn.gameObject.SetActive(HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance().AllRechargeMoney > 0);
    }

    void OnGetClick()
    {
        HKRequestManager.getInstance().RequestFirstRechargeReward(HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance().CurrStage);
    }
}
