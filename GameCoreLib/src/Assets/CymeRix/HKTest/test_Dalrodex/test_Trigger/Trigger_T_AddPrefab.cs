namespace Assets.CymeRix.HKTest.test_Dalrodex.test_Trigger
{
    /// <summary>
    /// 场景触发器的事件 HKTriggerEventDefine.HKCameraEvent.ActiveGameobject (made by NewTriggerManage.GetEventInstance).
    /// Same work as the trap event AddObject: activates a prefab (the factory's comment: 添加prefab).
    /// </summary>
    public class Trigger_T_AddPrefab : Trigger_E_AddPrefab
    {
    }
}
