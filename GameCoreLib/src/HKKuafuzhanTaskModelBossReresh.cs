/// <summary>
/// A boss-refresh task. IsTaskOver lazily initialises, then reports completion whenever the boss
/// reward red tip would show. InitData loads the client task row for type id 3 and activity 3002.
/// It inserts the activity's time text into the description and takes rewards from the activity's
/// reward list, leaving the reward string empty.
/// </summary>
public class HKKuafuzhanTaskModelBossReresh : HKKuafuzhanTaskModelBase
{
	public override bool IsTaskOver()
	{
		InitData();

		return HKKuafuzhanRedManager.ShowRedByBoss();
	}

	public override void InitData()
	{
		if (isInit)
		{
			return;
		}

		base.InitData();
		taskType = HKKuafuzhanDefine.TaskType.bossReresh;
		showProgress = false;
		int taskTypeId = 3;
		table_task_bjzc_client taskClient = DataBaseManager<HKTaskBjzcClientDataManager, table_task_bjzc_client>.GetInstance().GetDatasByType(taskTypeId);
		table_activity activity = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetActivityById(3002);

		title = taskClient.name_i18n;
		des = string.Format(taskClient.des_i18n, activity.time_des);
		reward = string.Empty;
		rewards = activity.RewardItem;
	}
}
