using UnityEngine;

/// <summary>
/// 场景机关的配置：机关id（挂在机关物体上，触发器按id找机关）
/// </summary>
public class HKGearConfig : MonoBehaviour
{
    public int gearId;
}
