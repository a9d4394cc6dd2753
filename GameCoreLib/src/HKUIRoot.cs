/*
 * In Awake, has the HKUIManager singleton instantiate each window type listed in 默认窗口, in array
 * order.
 */
using UnityEngine;

public class HKUIRoot : MonoBehaviour
{
    public HKUIDefine.RootType RootType;
    //默认窗口
    public HKUIDefine.WindowType[] 默认窗口;

    //可共生窗口
    public HKUIDefine.RootType[] 可共生窗口;


    public bool IsOpen;

    void Awake()
    {
        loadWindow();
    }
    
    void loadWindow()
    {
        foreach (var window in 默认窗口)
        {
            //通过HKUIManager 实例化对应的窗口
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().InstanceWindow(window);
        }
        

    }
  
}
