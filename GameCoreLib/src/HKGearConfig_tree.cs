using UnityEngine;

/// <summary>
/// 标记场景里的树（HKMonster_3001受击时让它们闪烁）
/// </summary>
public class HKGearConfig_tree : MonoBehaviour
{
}
