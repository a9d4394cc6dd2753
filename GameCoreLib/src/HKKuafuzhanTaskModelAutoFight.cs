/// <summary>
/// A task model driven by a task table row keyed by taskId. Data caches that row and reloads it
/// whenever taskId no longer matches the cached row's id. InitData copies name, description, reward
/// and target count into the shared base fields only once. The task counts as over only when
/// progressType is Over.
/// </summary>
public class HKKuafuzhanTaskModelAutoFight : HKKuafuzhanTaskModelBase
{
	public int taskId;
	public HKKuafuzhanDefine.TaskProgressType progressType;
	table_task_bjzc data;
	public table_task_bjzc Data
	{
		get
		{
			if (data == null || data.id != taskId)
			{
				data = DataBaseManager<HKTaskbjzcDataManager, table_task_bjzc>.GetInstance().GetDataById(taskId);
			}
			return data;
		}
	}

	public override bool IsTaskOver()
	{
		return progressType == HKKuafuzhanDefine.TaskProgressType.Over;
	}

	public override void InitData()
	{
		if (isInit)
		{
			return;
		}

		base.InitData();
		showProgress = true;
		title = Data.name_i18n;
		des = Data.des_i18n;
		reward = Data.item_reward;
		progressMaxNum = Data.target_num;
	}
}
