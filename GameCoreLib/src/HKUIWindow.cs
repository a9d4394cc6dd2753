/*
 * Holds a window's type, root and related-window settings; in Awake it registers with the
 * HKUIManager instance, then deactivates its GameObject.
 */
using UnityEngine;

public class HKUIWindow : MonoBehaviour {

	public HKUIDefine.RootType Root;

    public HKUIDefine.WindowType windowType;
    public HKUIDefine.WindowType[] 前置窗口;
    public HKUIDefine.WindowType[] 冲突窗口;
    public HKUIDefine.WindowType[] 关闭时打开窗口;
    public HKUIDefine.WindowType[] 关闭时关闭窗口;
    public bool 是否全屏窗口;
    public bool 是否队列弹窗;
    public bool 场景内常驻;
    public string 打开音效 = "Sound_UI_Window_Open";

    void Start()
    {
        
    }

    void Awake()
    {
        HKUIManager.GetInstance().RegistWindow(this);
        // Registration comes first, so the manager knows the window even though it starts
        // inactive.
        gameObject.SetActive(false);
    }
}
