namespace Assets.CymeRix.HKTest.test_Dalrodex.test_Trigger
{
    /// <summary>
    /// 场景触发器的事件 HKTriggerEventDefine.PlotTrap.CloseSkipButton (made by NewTriggerManage.GetEventInstance).
    /// Its effect is not written: what its Params hold lives in the scene configs, which the repo
    /// doesn't have; it runs as the base trigger does.
    /// </summary>
    public class Trigger_P_CloseSkipButton : NewTriggerBase
    {
    }
}
