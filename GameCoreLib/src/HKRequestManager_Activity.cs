/*
 * Builds the client requests for general activities and the season data. Each method creates a
 * message bean from a protocol code and writes that same code again as the first field. It then
 * appends any arguments in a fixed order and hands the bean to send.
 */
using UnityEngine;

using XLua;
using VelbeLio;

public partial class HKRequestManager : IHKRequestManager
{
    #region ===============通用活动
    /// <summary>
    /// 发送领取活动奖励
    /// </summary>
    /// <param name="_id">活动Id</param>
    public void ReqGetActivityReward(int _id)
    {
        HKDebug.LogOrange("请求领取 活动奖励  = " + _id);
        HKMessageBean msgBean = HKMessageBean.Instance(103302);
        msgBean.add(103302);
        // The activity id goes out as a full int, unlike the one-byte welfare id in the next
        // method.
        msgBean.add(_id);
        send(msgBean);
    }

        /// <summary>
    /// 发送 请求 活动数据 
    /// </summary>
    /// <param name="_welfareId"></param>
    public void ReqActivitySingleTabData(byte _welfareId)
    {
        HKDebug.LogOrange("请求福利/活动数据  = " + _welfareId);
        HKMessageBean msgBean = HKMessageBean.Instance(103303);
        msgBean.add(103303);
        msgBean.add(_welfareId);
        send(msgBean);
    }

    /// <summary>
    /// 更新活动进度
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_progress"></param>
    public void ReqActivityProgressUpdate(int _id, byte _progress)
    {
        HKDebug.LogOrange("请求 更新活动进度.  = " + _id + "_" + _progress);
        HKMessageBean msgBean = HKMessageBean.Instance(103305);
        msgBean.add(103305);
        msgBean.add(_id);
        // Progress is already a byte, so it is written as one byte after the int id with no
        // narrowing.
        msgBean.add(_progress);
        send(msgBean);
    }
    #endregion

    #region ===============赏金猎人
    /// <summary>
    /// 请求赛季相关数据
    /// </summary>
    public void ReqSeasonData()
    {
        HKDebug.Log("req season data ----");
        HKMessageBean msgBean = HKMessageBean.Instance(107401);
        msgBean.add(107401);
        send(msgBean);
    }
    #endregion
}
