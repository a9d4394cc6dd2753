/// <summary>
/// 网络数据
/// </summary>
public class HKRiftNetData : HKSingletonMonoBehaviour<HKRiftNetData>
{
}

/// <summary>
/// 猎戮战场
/// </summary>
public class HKRiftTaskData
{
  /// <summary>
  /// ChangeTaskKillNum overwrites these, and GetTaskModel reads them as task_type 1, 2 and 3
  /// progress.
  /// </summary>
  public int dayKilledNum;
  public int personalLeijiNum;
  public int allLeijiNum;
}
