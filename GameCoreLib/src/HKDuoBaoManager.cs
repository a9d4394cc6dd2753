/*
 * Singleton helper for the DuoBao entry point. IsOpenByModuleId checks live activity or phase data
 * to tell whether one of three specific modules is in its active state. Refersh opens DuoBaoWindow
 * and fills it with the DuoBao group, using the module-open table's name for DuoBao as the window
 * title.
 */
using GameCoreLib;

public class HKDuoBaoManager : HKSingletonInst<HKDuoBaoManager>
{
    public bool DuoBaoManUIJingxingIcon()
    {
        var flag = false;
        return flag;
    }

    /// <summary>
    /// Only Ruins, KingOfWar and RiftInfernal can give true; any other id falls through the switch
    /// and returns false.
    /// </summary>
    public bool IsOpenByModuleId(HKModuleDefine.moduleType id)
    {
        bool result = false;
        switch (id)
        {
            case HKModuleDefine.moduleType.Ruins:
                var activityId = (int) HKActivityPublicConst.ActivityID.RuinsAcivity;
                var data =
                    HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().GetDataById(activityId, true);

                // Ruins is reported open only while its activity's state is Start.
                if (data.m_ActivityState == HKActivityState.Start)
                {
                    result = true;
                }
                break;
            case HKModuleDefine.moduleType.KingOfWar:
                var manager = HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance();
                // KingOfWar is reported open only while the manager's time_type is in the 报名倒计时
                // phase.
                if (manager.time_type == HKCustomDefine.王者纷争计时阶段.报名倒计时)
                {
                    result = true;
                }
                break;
            case HKModuleDefine.moduleType.RiftInfernal:
                var activityId2 = (int) HKActivityPublicConst.ActivityID.ArbiterActivity;
                var data2 =
                    HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().GetDataById(activityId2, true);
                // RiftInfernal follows the ArbiterActivity state, also requiring Start.
                if (data2.m_ActivityState == HKActivityState.Start)
                {
                    result = true;
                }
                break;
        }
        return result;
    }

    public void Refersh()
    {
        table_model_open data = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance()
            .GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.DuoBao);

        // The window returned by OpenWindow is filled right away, so ShowGroup runs on the
        // instance just opened.
        DuoBaoWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
            .OpenWindow<DuoBaoWindow>(HKUIDefine.WindowType.DuoBaoWindow, false);

        win.ShowGroup(DuoBaoWindow.GroupStyle.DuoBao, data.model_name_i18n);
    }
}
