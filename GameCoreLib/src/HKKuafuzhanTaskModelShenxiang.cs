/// <summary>
/// A statue-collection task. taskType serves as the lookup key for both the client task row and the
/// statue config; the config lookup casts it to ShenxiangType, so it must be set before InitData
/// and be 1 or 2. The task is complete once progressNum reaches the config's day_coll_num.
/// </summary>
public class HKKuafuzhanTaskModelShenxiang : HKKuafuzhanTaskModelBase
{
	public override bool IsTaskOver()
	{
		InitData();

		return progressNum >= progressMaxNum;
	}

	public override void InitData()
	{
		if (isInit)
		{
			return;
		}

		base.InitData();
		showProgress = true;
		table_task_bjzc_client client = DataBaseManager<HKTaskBjzcClientDataManager, table_task_bjzc_client>.GetInstance().GetDatasByType((int)taskType);
		table_bjzc_shenxiang_config config = DataBaseManager<HKbjzcShenxiangConfigDataManager, table_bjzc_shenxiang_config>.GetInstance().GetDataByType((HKKuafuzhanDefine.ShenxiangType)taskType);

		title = client.name_i18n;
		des = client.des_i18n;
		reward = config.show_reward;
		progressMaxNum = config.day_coll_num;
	}
}
