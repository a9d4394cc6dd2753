namespace Assets.CymeRix.HKTest.test_Dalrodex.test_Trigger
{
    /// <summary>
    /// 场景触发器的事件 HKTriggerEventDefine.ObjectControl.SetCameraTarget (made by NewTriggerManage.GetEventInstance).
    /// Its effect is not written: what its Params hold lives in the scene configs, which the repo
    /// doesn't have; it runs as the base trigger does.
    /// </summary>
    public class Trigger_O_SetCameraTarget : NewTriggerBase
    {
    }
}
