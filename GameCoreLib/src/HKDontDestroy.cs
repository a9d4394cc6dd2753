/*
 * Keeps the GameObject carrying this component alive across scene loads, starting from its Awake.
 */
using UnityEngine;

/// <summary>
/// 挂上后物体在切换场景时不被销毁
/// </summary>
public class HKDontDestroy : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
}
