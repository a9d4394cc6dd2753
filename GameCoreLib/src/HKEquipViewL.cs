using UnityEngine;

/// <summary>
/// 装备栏视图：点一件装备时回调 OnItemClick
/// </summary>
public class HKEquipViewL : MonoBehaviour
{
    /// <summary>
    /// 点击装备格的回调，参数是被点的格子物体（签名推测）
    /// </summary>
    public delegate void OnItemClick(GameObject _item);
}
