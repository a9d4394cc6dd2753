using UnityEngine;

/// <summary>
/// 登录账号的数据
/// </summary>
public class HKAccountData : HKSingletonMonoBehaviour<HKAccountData>
{
    /// <summary>
    /// 账户名
    /// </summary>
    public string AccountName { get; set; }

    /// <summary>
    /// 所在的物理服务器id
    /// </summary>
    public int ServerPhysicsId { get; set; }
}
