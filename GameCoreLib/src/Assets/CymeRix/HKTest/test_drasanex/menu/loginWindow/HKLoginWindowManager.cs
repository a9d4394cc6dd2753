using UnityEngine;

namespace Assets.CymeRix.HKTest.test_drasanex.menu.loginWindow
{
    public class HKLoginWindowManager : HKSingletonMonoBehaviour<HKLoginWindowManager>
    {
        public GameObject window;

        public bool isDestroy = false;

        public void Open()
        {
            HKDebug.Log("打开窗口", "g", "HKDEBUG");
            var res = Resources.Load("DrasanexTest/loginwindow");
            if (res != null)
            {
                // The panel is parented under the UI root (tagged "UIRoot"); if the resource is
                // missing, window keeps its previous value.
                window = NGUITools.AddChild(GameObject.FindWithTag("UIRoot"), res as GameObject);
                isDestroy = false;
            }
        }

        public void Close()
        {
            HKDebug.Log("销毁.........", "g", "HKDEBUG");
            // isDestroy makes Close destroy each opened window once; Open clears it for the new
            // window (back to the login, HKApplicationEvent.ReloginWindow).
            if(isDestroy == true)
            {
                return;
            }
            HKDebug.Log("销毁11111111111.........", "g", "HKDEBUG");
            DestroyImmediate(window.gameObject,true);
            isDestroy = true;
        }
    }

}
