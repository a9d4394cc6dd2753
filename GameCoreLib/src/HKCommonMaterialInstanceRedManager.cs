/// <summary>
/// Shows a red tip only when the activity's module, taken from activity_model_id, is open and
/// GetLastEnterNum is above zero.
/// </summary>
public class HKCommonMaterialInstanceRedManager
{
    public static bool ShowRedTip(int _activityId)
    {
        table_activity activityById = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetActivityById(_activityId);
        return HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen((HKModuleDefine.moduleType)activityById.activity_model_id) && HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance().GetLastEnterNum(_activityId) > 0;
    }
}
