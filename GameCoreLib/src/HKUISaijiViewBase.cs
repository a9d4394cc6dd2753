/*
 * Shared base for the season panels. Start wires the optional close buttons and then calls
 * OnStart, and subclasses override the empty hooks.
 */
using UnityEngine;

/// <summary>
/// 窗口基类
/// </summary>
public class HKUISaijiViewBase : MonoBehaviour
{
    public GameObject closeObj;
    public GameObject fullCloseObj;

    private void Start()
    {
        if (null != closeObj)
        {
            UIEventListener.Get(closeObj).onClick = EventClick_CloseView;
        }
        if (null != fullCloseObj)
        {
            UIEventListener.Get(fullCloseObj).onClick = EventClick_CloseView;
        }
        OnStart();
    }

    public virtual void OnStart()
    {
    }

    //刷新数据
    public virtual void RefershData()
    {
    }

    //注册事件
    public virtual void RegisterEvent()
    {
    }

    //关闭界面回收资源
    public virtual void OnClose()
    {
    }

    public virtual void EventClick_CloseView(GameObject go)
    {
        // Closing only deactivates the GameObject and does not call OnClose.
        gameObject.SetActive(false);
    }
}
