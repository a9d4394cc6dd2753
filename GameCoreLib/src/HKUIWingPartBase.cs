/*
 * Base for wing window parts: a parent view reference plus overridable init and refresh hooks.
 */
using UnityEngine;
public class HKUIWingPartBase : MonoBehaviour
{

    /// <summary>
    /// 父界面
    /// </summary>
    [HideInInspector]
    public HKUIWingViewBase parentWin;

    public virtual void InitData()
    {

    }

    public virtual void RefershData()
    {
    }
}
