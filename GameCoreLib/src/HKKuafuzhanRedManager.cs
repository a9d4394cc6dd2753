/// <summary>
/// Decides whether the battle's red tip shows. CheckKuafuzhanRedTip requires the Kuafuzhan module
/// to be open, then defers to ShowRedByShenxiang, which also requires the Kuafuzhan_shenxiang
/// module. That in turn calls ShowRedByBoss, which checks Kuafuzhan again and returns the boss
/// reward server model's IsShowRed. So every entry point reduces to the boss reward state, gated by
/// module-open checks.
/// </summary>
public class HKKuafuzhanRedManager
{
	public static bool CheckKuafuzhanRedTip()
	{
		if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Kuafuzhan))
		{
			return false;
		}

		if (ShowRedByShenxiang())
		{
			return true;
		}

		return false;
	}

	public static bool ShowRedByShenxiang()
	{
		if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Kuafuzhan_shenxiang))
		{
			return false;
		}

		return ShowRedByBoss();
	}

	public static bool ShowRedByBoss()
	{
		if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Kuafuzhan))
		{
			return false;
		}

		return HKSingletonMonoBehaviour<HKKuafuzhanDataManager>.GetInstance().bossRewardServerModel.IsShowRed();
	}
}
