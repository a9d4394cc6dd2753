/*
 * Decodes season info: start and end time strings, remaining time, current and previous rank,
 * previous stage name and a reward flag. It stores each of them on the season data manager
 * singleton, then raises the SeasonInfoData_Back global event. The reads follow the wire order
 * exactly, because each one advances the shared reader.
 */
using VelbeLio;

/// <summary>
/// 请求 赛季信息
/// </summary>
#region ZhiZun 107401

public class C_107401_SeasonInfoData_Back
{
    public static void parseData()
    {
        string _startTime = HKNetWorkMessageBack.ReadString();
        string _endTime = HKNetWorkMessageBack.ReadString();
        int _lastTime = HKNetWorkMessageBack.ReadInt();
        short _rankNum = HKNetWorkMessageBack.ReadShort();
        short _lastRankNum = HKNetWorkMessageBack.ReadShort();
        string _lastStageName = HKNetWorkMessageBack.ReadString();
        byte _rewardWangzhe = HKNetWorkMessageBack.ReadByte();
        // Only a byte of exactly 1 marks the reward as available; 0 or any other value gives
        // false.
        bool _hasRewardWangzhe = _rewardWangzhe == 1 ? true : false;

        HKDebug.Log("107401 startTime : " + _startTime + " , endTime : " + _endTime + ", lastTime : " + _lastTime +", rankNum : " + _rankNum + ", lastRankNum : " + _lastRankNum +", lastStageName : " + _lastStageName, "g", "HKDEBUG");

        // The start and end times are handed over as the raw strings read; any parsing happens
        // inside SetSeasonStageTime.
        HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().SetSeasonStageTime(_startTime, _endTime);

        HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().LastTime = _lastTime;

        HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().MyRankNum = _rankNum;

        HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().LastRankLevel = _lastRankNum;
        HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().LastStageName = _lastStageName;
        HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().HasRewardWangzhe = _hasRewardWangzhe;

        // The event is raised only after every field is stored, so handlers that query the manager
        // get this message's values. It carries no payload.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.SeasonInfoData_Back, null);
    }
}

#endregion ZhiZun 107401
