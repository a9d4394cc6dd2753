/*
 * Base for daily gift tabs: opening shows the object and calls SetData, and closing hides it;
 * subclasses fill in SetData and OnRefresh.
 */
using UnityEngine;

public class HKUIDailyGiftBase : MonoBehaviour {

    public HKModuleDefine.moduleType currModuleType;

    public virtual void OnOpen()
    {
        this.gameObject.SetActive(true);
        SetData();
    }

    public virtual void OnClose()
    {
        this.gameObject.SetActive(false);
    }

    public virtual void SetData()
    {

    }

    public virtual void OnRefresh ()
    {

    }
}
