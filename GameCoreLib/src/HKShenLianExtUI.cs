using UnityEngine;

/// <summary>
/// The divine-refine (shenlian) bonus panel inside the strengthen extension window
/// (HKStrengthenExtUI.Component3). Its callers only show and hide it.
/// </summary>
public class HKShenLianExtUI : MonoBehaviour
{
}
