/*
 * Builds the task requests: daily task progress, completion and reward claims, the beginner task
 * reward and the daily-activity rewards. Each method creates the bean, writes its protocol code,
 * then any id, and calls send.
 */
using UnityEngine;

using XLua;
using VelbeLio;

public partial class HKRequestManager : IHKRequestManager
{
    #region ===============日常任务
    public void TaskProgressSubmit(int _id)
    {
        HKDebug.LogOrange("任务进度提交 = " + _id);
        HKMessageBean msg = HKMessageBean.Instance(100804);
        msg.add(100804);
        // Task ids are narrowed to a short here and in the next two methods, so ids above 32767
        // are truncated.
        msg.add((short)_id);
        send(msg);
    }
    public void TaskFinishSubmit(int _id)
    {
        HKDebug.LogOrange("任务完成提交 = " + _id);
        HKMessageBean msg = HKMessageBean.Instance(100805);
        msg.add(100805);
        msg.add((short)_id);
        send(msg);
    }

    // 领取日常任务奖励
    public void reqGetTaskDailyReward(int _taskID)
    {
        HKDebug.LogOrange("请求领取 日常任务奖励  = " + _taskID);
        HKMessageBean msg = HKMessageBean.Instance(100825);
        msg.add(100825);
        msg.add((short)_taskID);
        send(msg);
    }
    #endregion

    #region ===============新手任务
    public void TaskTargetGetReward()
    {
        // Sends only the code; no task id is needed.
        HKMessageBean msg = HKMessageBean.Instance(100852);
        msg.add(100852);
        send(msg);
    }
    #endregion

    #region ===============每日必做
    /// <summary>
    /// 宝箱活跃度领取类型 = 16
    /// </summary>
    /// <param name="_boxRewardId"></param>
    public void LiveNessGetReward(int _boxRewardId)
    {
        HKDebug.Error("100844每日必做请求领取宝箱奖励ID：" + _boxRewardId, "HKDEBUG");
        HKMessageBean msgBean = HKMessageBean.Instance(100843);
        msgBean.add(100843);
        // Box reward ids go out as one byte under code 100843, while LiveNessItemReward sends its
        // id as a full int under 100844.
        msgBean.add((byte)_boxRewardId);
        send(msgBean);
    }

    /// <summary>
    /// 宝箱活跃度领取类型 != 16
    /// </summary>
    /// <param name="liveNessID"></param>
    public void LiveNessItemReward(int liveNessID)
    {
        HKDebug.Error("100844每日必做请求领取模块奖励ID：" + liveNessID, "HKDEBUG");
        HKMessageBean msgBean = HKMessageBean.Instance(100844);
        msgBean.add(100844);
        msgBean.add(liveNessID);
        send(msgBean);
    }
    #endregion
}
