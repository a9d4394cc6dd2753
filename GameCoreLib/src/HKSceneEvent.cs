/*
 * On Start, logs the runtime scene name and sends the global "SceneLoadEnd" event, passing that
 * name as the payload to listeners.
 */
using UnityEngine;

public class HKSceneEvent : MonoBehaviour
{
    void Start()
    {
        //场景一加载  人员必须从这里开始

        HKDebug.Log("已经加载到新的场景中 " + HKToolsUtil.GetCurrentSceneNameByRuntime(), "g", "HKDEBUG");
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent("SceneLoadEnd", HKToolsUtil.GetCurrentSceneNameByRuntime());
    }

    void Update()
    {
       
    }


}
