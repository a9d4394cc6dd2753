/*
 * Builds two lists that callers read: the module types of open activities, and the gift packages
 * to show. Each Init method refills its field and returns that same list.
 */
using UnityEngine;
using System.Collections.Generic;
using static HKModuleDefine;
public class HKNewModelManager : HKSingletonInst<HKNewModelManager>
{
    public System.Collections.Generic.List<moduleType> ActivityAllModel = new System.Collections.Generic.List<moduleType>();
    public System.Collections.Generic.List<table_time_limit_gift_package> LimitGiftPackageAllModel = new System.Collections.Generic.List<table_time_limit_gift_package>();
    public HKNewModelManager()
    {
    }
    /// <summary>
    /// Gathers activities of kinds 2, 3 and 4, then keeps the module types that
    /// HKModuleOpenDataManager reports as open. For activity_type 2, the module id comes from the
    /// table_activity row's activity_model_id. For activity_type 3, activity_id itself is used as
    /// the module type. Any other activity_type adds nothing. Duplicates are not removed.
    /// </summary>
    public System.Collections.Generic.List<HKModuleDefine.moduleType> InitActivityModel()
    {
        // Clearing first keeps repeated calls from piling up entries. The returned list is the
        // field itself, so a later call changes what earlier callers hold.
        this.ActivityAllModel.Clear();
        System.Collections.Generic.List<table_allactivity> activities = new System.Collections.Generic.List<table_allactivity>();
        activities.AddRange(DataBaseManager<HKAllActivityDataManager, table_allactivity>.GetInstance().GetActivityListByType(2));
        activities.AddRange(DataBaseManager<HKAllActivityDataManager, table_allactivity>.GetInstance().GetActivityListByType(3));
        activities.AddRange(DataBaseManager<HKAllActivityDataManager, table_allactivity>.GetInstance().GetActivityListByType(4));
        if (activities.Count > 0)
        {
            for (int i = 0; i < activities.Count; i++)
            {
                table_allactivity activity = activities[i];
                if (activity.activity_type == 1)
                {
                    continue;
                }
                if (activity.activity_type == 2)
                {
                    table_activity activityData = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetActivityById(activity.activity_id);
                    if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen((moduleType)activityData.activity_model_id))
                    {
                        this.ActivityAllModel.Add((moduleType)activityData.activity_model_id);
                    }
                }
                else if (activity.activity_type == 3)
                {
                    if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen((moduleType)activity.activity_id))
                    {
                        this.ActivityAllModel.Add((moduleType)activity.activity_id);
                    }
                }
            }
        }
        return this.ActivityAllModel;
    }
    public System.Collections.Generic.List<table_time_limit_gift_package> InitLimitGiftPackageModel()
    {
        this.LimitGiftPackageAllModel.Clear();
        // The old list is emptied before the field is replaced by the data manager's list. A
        // caller still holding the old list sees it empty.
        this.LimitGiftPackageAllModel = HKSingletonMonoBehaviour<HKXianshiLibaoDataManager>.GetInstance().GetShowLibaoList();
        return this.LimitGiftPackageAllModel;
    }

}
