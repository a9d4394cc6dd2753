/*
 * Builds the arena and battlefield requests: joining a 1v1 match, entering the battlefield,
 * reporting a result, cancelling matching, fetching own and ranking data, and sending or answering
 * invitations. Each method creates the bean, writes its protocol code as the first field, appends
 * any arguments, then calls send.
 */
using UnityEngine;

using XLua;
using VelbeLio;

public partial class HKRequestManager : IHKRequestManager
{
    /// <summary>
    /// 请求参加1V1
    /// </summary>
    public void joinJingJiChang1V1()
    {
        HKMessageBean msg = HKMessageBean.Instance(101301);
        msg.add(101301);
        send(msg);
    }

    /// <summary>
    /// 请求进入战场
    /// </summary>
    public void enterZhanChang()
    {
        HKMessageBean msg = HKMessageBean.Instance(101303);
        msg.add(101303);
        send(msg);
    }

    /// <summary>
    /// 上报战斗结果
    /// </summary>
    public void tellFightResultJingJiChang1V1(byte result)
    {
        HKMessageBean msg = HKMessageBean.Instance(101304);
        msg.add(101304);
        // The result is already a byte and is written unchanged.
        msg.add(result);
        send(msg);
    }

    /// <summary>
    /// Sends only its code, with no arguments.
    /// </summary>
    public void checkGetShenFu()
    {
        HKMessageBean msg = HKMessageBean.Instance(101306);
        msg.add(101306);
        send(msg);
    }
    /// <summary>
    /// 取消匹配
    /// </summary>
    public void reqCancelMatching()
    {
        HKMessageBean msg = HKMessageBean.Instance(101307);
        msg.add(101307);
        send(msg);
    }
    /// <summary>
    /// 获取1v1 自身数据
    /// </summary>
    public void req1v1Data()
    {
        HKMessageBean msg = HKMessageBean.Instance(101308);
        msg.add(101308);
        send(msg);
    }
    /// <summary>
    /// 请求排行榜数据
    /// </summary>
    public void reqRankingListData()
    {
        HKMessageBean msg = HKMessageBean.Instance(101310);
        msg.add(101310);
        send(msg);
    }
    /// <summary>
    /// 请求邀请对方数据
    /// </summary>
    /// <param name="_id"></param>
    public void InvitaionOtherPlayer(int _id)
    {
        HKMessageBean msg = HKMessageBean.Instance(101311);
        msg.add(101311);
        // The invited player id is sent as a full int.
        msg.add(_id);
        send(msg);
    }
    /// <summary>
    /// 回复对方邀请结果
    /// </summary>
    /// <param name="_playerId"></param>
    /// <param name="_resultType"></param>
    public void InvitationMeResult(int _playerId, byte _resultType)
    {
        HKMessageBean msg = HKMessageBean.Instance(101312);
        msg.add(101312);
        msg.add(_playerId);
        // The order is the inviting player id, then the one-byte answer; both are passed through
        // from the caller unchecked.
        msg.add(_resultType);
        send(msg);
    }
}
