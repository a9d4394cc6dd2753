/// <summary>
/// 团队充值服务器下发数据模型
/// </summary>
public class HKTeamRechargeServerModel
{
    /// <summary>
    /// Per-tier state from the server. A currNum of -1 marks a fully claimed tier.
    /// </summary>
    public int id;      //领取的ID
    public int currNum; //当前数量,如果该充值档位已经领取完该字段上报-1
    public bool AlreadyReceived;
}
