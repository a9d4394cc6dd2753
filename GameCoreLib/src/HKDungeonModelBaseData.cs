/// <summary>
/// 地牢里布置的一个模型：佣兵(m_modelType 0)或机关(m_modelType 1)，放在某房间的某格，
/// 记着攒下的金币和是否已被击杀。
/// </summary>
public class HKDungeonModelBaseData
{
    /// <summary>
    /// 0 佣兵，1 机关
    /// </summary>
    public int m_modelType;
    /// <summary>
    /// 佣兵或机关的 id
    /// </summary>
    public int m_modelId;
    /// <summary>
    /// 机关的类型(佣兵为 None)
    /// </summary>
    public HKDungeonNetData.TrapType m_trapType;
    /// <summary>
    /// 所在房间
    /// </summary>
    public int m_roomId;
    /// <summary>
    /// 所在格子：横
    /// </summary>
    public int m_indexH;
    /// <summary>
    /// 所在格子：竖
    /// </summary>
    public int m_indexV;
    /// <summary>
    /// 攒下、还没收的金币
    /// </summary>
    public int m_gold;
    /// <summary>
    /// 是否已在进攻中被击杀
    /// </summary>
    public bool m_killed;
}
