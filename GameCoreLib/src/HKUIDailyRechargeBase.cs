/*
 * Base for daily recharge panels. OnOpen activates the object and then calls the overridable
 * SetData, and OnClose deactivates it.
 */
using UnityEngine;

public class HKUIDailyRechargeBase : MonoBehaviour
{
    public HKModuleDefine.moduleType currModuleType;

    public virtual void OnOpen()
    {
        gameObject.SetActive(true);
        SetData();
    }

    public virtual void OnClose()
    {
        gameObject.SetActive(false);
    }

    public virtual void SetData()
    {

    }

    public virtual void OnRefresh()
    {
    }
}
