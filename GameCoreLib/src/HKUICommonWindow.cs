/*
 * Forwards Unity lifecycle callbacks to an HKHotFixItem. Each callback looks up its own name in
 * methodList and runs it through ExecuteMethod only if it is found. Start creates the item from
 * ScriptName when none was assigned.
 */
using UnityEngine;
using GameCoreLib;
/// <summary>
/// ui公共窗口，挂载到prefab上用来调试界面
/// </summary>
public class HKUICommonWindow : HKUIWindowBase {

    //把需要参照的物体放这里
    public GameObject[] refObj;

    //用来在窗口上做标记  比如判断是代码在创建还是手动拖动的
    public string windowFlag;

    //需要挂载的脚本名称
    public string ScriptName;

    //用来处理需要挂载的脚本
    public HKHotFixItem hotFixItem;

    // Use this for initialization
    void Start()
    {
        if(hotFixItem == null && ScriptName != null)
        {
            // The item receives this window's type and instance, so the methods it runs are bound
            // to this window.
            hotFixItem = new HKHotFixItem(ScriptName, typeof(HKUICommonWindow), this);
        }
    }

    private void Awake()
    {
        // Unity calls Awake and the first OnEnable before Start, so these two forward only when
        // hotFixItem was already set before Start creates it.
        HKHotFixMethodItem methodItem = null;
        if (hotFixItem != null && hotFixItem.methodList.TryGetValue("Awake", out methodItem))
        {
            hotFixItem.ExecuteMethod("Awake");
        }
    }

    private void Update()
    {
        HKHotFixMethodItem methodItem = null;
        if (hotFixItem != null && hotFixItem.methodList.TryGetValue("Update", out methodItem))
        {
            hotFixItem.ExecuteMethod("Update");
        }
    }

    private void OnEnable()
    {
        HKHotFixMethodItem methodItem = null;
        if (hotFixItem != null && hotFixItem.methodList.TryGetValue("OnEnable", out methodItem))
        {
            hotFixItem.ExecuteMethod("OnEnable");
        }
    }

    private void OnDisable()
    {
        HKHotFixMethodItem methodItem = null;
        if (hotFixItem != null && hotFixItem.methodList.TryGetValue("OnDisable", out methodItem))
        {
            hotFixItem.ExecuteMethod("OnDisable");
        }
    }

}
