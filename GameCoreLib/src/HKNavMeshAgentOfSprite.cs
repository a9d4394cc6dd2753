using UnityEngine;

/// <summary>
/// 精灵的寻路：只声明 Lua 桥接用到的委托
/// </summary>
public class HKNavMeshAgentOfSprite : MonoBehaviour
{
    /// <summary>
    /// 寻路结束的判断：返回是否结束（与 DelegateBridge.__Gen_Delegate_Imp14 同型）
    /// </summary>
    public delegate bool EndNavigate();

    /// <summary>
    /// 取路径上的第 _index 个点（签名推测）
    /// </summary>
    public delegate Vector3 GetPathPosition(int _index);
}
