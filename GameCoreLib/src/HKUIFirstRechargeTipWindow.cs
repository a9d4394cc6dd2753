/*
 * Tip window on the permanent layer that promotes first recharge. On open it reads the current
 * stage from HKFirstRechargeDataManager, loads that stage's recharge table row, and shows the
 * stage's reward item and a stage-specific title. Its button opens the first-recharge window
 * unless it is already open. Closing the window broadcasts a global close event through the event
 * component.
 */
using CatLib;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.FirstRechargeTipWindow, LayerType = WindowLayerType.Permanent)]
public class HKUIFirstRechargeTipWindow : HKUIWindowBase
{
    public UIButton rechargeBtn;

    public HKUIItem rewardItem;

    public UILabel TitleLabel;

    private void Awake()
    {
        // Registered in Awake, so the handler is added once per instance, before any OnOpen call.
        EventDelegate.Add(rechargeBtn.onClick, EventClick_RechargeBtn);
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
    }

    public override void OnOpen()
    {
        base.OnOpen();
        SetDefaultData();
    }

    public void SetDefaultData()
    {
        table_recharge_first data = DataBaseManager<HKRechargeFirstManager, table_recharge_first>.GetInstance()
            .GetRechargeFirstDataById(
                HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance().CurrStage);
        SetData(data);
    }

    public void SetData(table_recharge_first _rechargeData)
    {
        if (_rechargeData == null)
        {
            // A missing table row leaves the reward icon and the title unchanged.
            return;
        }

        HKRechargeFirstRewardItem rewardItemData = HKSingletonMonoBehaviour<HKFirstRechargeDataManager>.GetInstance()
            .GetFirstRewardItemByStageId(
                _rechargeData.id);

        if (rewardItemData != null)
        {
            rewardItem.SetData(rewardItemData.itemId, CommonTools.HKUIItemType.ShowItemInfomation,
                HKUIDefine.WindowType.FirstRechargeTipWindow);
            rewardItem.ChangeOnclickEnabled(false);
        }

        // Only ids 1 and 2 set a title. Any other stage keeps whatever text TitleLabel already
        // held.
        if (_rechargeData.id == 1)
        {
            TitleLabel.text = HKI18NDefine.FirstRechargeTips01;
        }
        else if (_rechargeData.id == 2)
        {
            TitleLabel.text = HKI18NDefine.FirstRechargeTips02;
        }
    }

    public void SetPos(Vector3 _pos)
    {
        // The fixed offsets are added to the given position with z kept, e.g. (1, 1, 0) becomes
        // (1.2361111, 0.5277778, 0).
        this.transform.position = new Vector3(_pos.x + 0.2361111f, _pos.y + -0.4722222f, _pos.z);
    }

    private void EventClick_RechargeBtn()
    {
        // The handler acts only when NGUI reports rechargeBtn as the current button and the
        // first-recharge window is not already open.
        if (UIButton.current == rechargeBtn
            && !HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
                .IsOpen(HKUIDefine.WindowType.FirstRechargeWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIFirstRechargeWindow>(
                HKUIDefine.WindowType.FirstRechargeWindow, false);
        }
    }

    public override void OnClose()
    {
        base.OnClose();
        // The event component is resolved from the CatLib container at close time and receives a
        // null payload.
        ElnoDex.IEventComponent evtCompont = App.Make<ElnoDex.IEventComponent>();
        evtCompont.SendGlobleEvent(HKDispatcherEventDefine.EventClose_FirstRechargeTipsWin, null);
    }
}
