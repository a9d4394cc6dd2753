/*
 * Makes sure a trap object carries exactly one HKSceneTrapBase, reusing an existing one so
 * repeated calls add nothing.
 */
using UnityEngine;

/// <summary>
/// 把机关物体做成场景机关
/// </summary>
public class HKSceneTrapContainer
{
    /// <summary>
    /// 机关物体上的HKSceneTrapBase（没有时加上一个）；它的id由物体上的HKGearConfig给出
    /// </summary>
    public static HKSceneTrapBase InitSceneTrap(HKSceneTrapConfig _config, GameObject _trapObject)
    {
        // A null object yields null instead of a component.
        if (null == _trapObject)
        {
            return null;
        }
        HKSceneTrapBase trap = _trapObject.GetComponent<HKSceneTrapBase>();
        if (null == trap)
        {
            trap = _trapObject.AddComponent<HKSceneTrapBase>();
        }
        return trap;
    }
}
