/*
 * Forwards automatic task events from a scene singleton to the HKRequestManager singleton. Each
 * method logs the task id, then calls the matching request method, which builds and sends the
 * network message.
 */
using UnityEngine;

public class EventSendGetAndSubmitReward : HKSingletonMonoBehaviour<EventSendGetAndSubmitReward>
{
    public void reportGettask(int _id)
    {
        HKDebug.WewantPackageLeak(string.Format("领取任务 自动 任务id：[{0}]", _id));
        HKSingletonMonoBehaviour<HKRequestManager>.GetInstance().TaskGet(_id);
    }

    public void reportSubmitProgress(int _id)
    {
        HKDebug.WewantPackageLeak(string.Format("上报任务进度 自动  任务id：[{0}]", _id));
        HKSingletonMonoBehaviour<HKRequestManager>.GetInstance().TaskProgressSubmit(_id);
    }

    // 该Id属于任务完成表
    public void reportSubmitFinish(int _table_id)
    {
        HKDebug.WewantPackageLeak(string.Format("上报任务完成 自动 任务id：[{0}]", _table_id));
        // The id is passed on unchanged; TaskFinishSubmit narrows it to a short before writing it.
        HKSingletonMonoBehaviour<HKRequestManager>.GetInstance().TaskFinishSubmit(_table_id);
    }
}
