/*
 * On Start, removes the CityUI, DialogUI, GuanQiaUI and CommonUI roots through HKUIManager. It
 * then broadcasts the global event "LoadingSceneEnter" with no payload.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;


public class HKLoading : MonoBehaviour {

    private AsyncOperation asyncOperation;

    public static string loadSceneName;

	void Start () {

        //每次重新加载游戏都会进入到这个界面然后会加载相应的场景

       
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().DelRoot(HKUIDefine.RootType.CityUI);
        // The roots are removed before the event is sent, so listeners reacting to it find those
        // UI roots already gone.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().DelRoot(HKUIDefine.RootType.DialogUI);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().DelRoot(HKUIDefine.RootType.GuanQiaUI);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().DelRoot(HKUIDefine.RootType.CommonUI);

        //当加载界面已经进入  发送通知相应的接收这个通知的对象需要注册接收 一般是在Enable 中注销在Dispat中
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent("LoadingSceneEnter", null);
    }
}
