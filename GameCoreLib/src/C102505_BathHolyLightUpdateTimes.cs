/*
 * Reads the bath activity's timer reply: the remaining exit time, a flag, and a stage id and
 * progress only when the flag is 1. The values go into a BathHlolyLightUpdateInfo, whose
 * constructor also writes the finished state, remaining time and arrival time into
 * HKBathHolyLightDataManager. The struct is then broadcast as EventUpdate_BathHolyData.
 */
using ElnoDex;
using VelbeLio;

/// <summary>
/// 更新时间相关信息
/// </summary>
public class C102505_BathHolyLightUpdateTimes
{
    public static void parseData()
    {
        int time = HKNetWorkMessageBack.ReadInt(); // 剩余退出时间
        byte isFinished = HKNetWorkMessageBack.ReadByte();
        byte stageId = 0;
        int stageProgress = 0;
        // Stage fields follow on the wire only after a flag of 1; otherwise both stay 0.
        if (isFinished == 1)
        {
            stageId = HKNetWorkMessageBack.ReadByte();
            stageProgress = HKNetWorkMessageBack.ReadInt();
        }
        HKDebug.Log("C102505_BathHolyLightUpdateTimes  lastTime , hasFinishFlag, stageId, stageProgress : " + time + "  " + isFinished+ "  " + stageId+ "   " + stageProgress);
        BathHlolyLightUpdateInfo info = new BathHlolyLightUpdateInfo(time, isFinished, stageId, stageProgress);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventUpdate_BathHolyData, info);
    }

}

public struct BathHlolyLightUpdateInfo
{
    public int LastTime;
    public bool HasFinished;
    public byte StageId;
    public int StageProgress;

    public BathHlolyLightUpdateInfo(int _lastTime, byte _isFinished, byte _stageId = 0, int _stageProgress = 0)
    {
        LastTime = _lastTime;
        // A flag of 1 stores HasFinished as false and any other value stores it as true, the
        // reverse of the raw flag.
        if(_isFinished == 1)
        {
            HasFinished = false;
        }
        else
        {
            HasFinished = true;
        }

        StageId = _stageId;
        StageProgress = _stageProgress;        

        HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().HasFinished = HasFinished;
        HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().CurrLastTime = _lastTime;
        // Pairs the remaining time with the Unity time at which it arrived.
        HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().ReceivedTime = UnityEngine.Time.time;

    }
    
}
