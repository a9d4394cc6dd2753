/*
 * Rotating message strip: opening it starts a poll that runs immediately and then every 3 seconds.
 * Each poll pulls the next message from HKGuildNetData. When that message comes back null or
 * empty, the strip closes itself.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKUIGuildFightSceneMsgTip : MonoBehaviour
{
    public UILabel labelMsg;

    vp_Timer.Handle timer;
   
    public void OnOpen() {

        gameObject.SetActive(true);

        SetData();
    }

    public void OnClose() {

        ClosePassTime();
        gameObject.SetActive(false);
    }
    
    public void SetData() {

        // Cancelling first keeps repeated SetData calls from scheduling several overlapping
        // repeats of the same method.
        ClosePassTime();
        InvokeRepeating("UpdatePassTime", 0, 3f);
    }

    //--------------Pass Game Time-----------------
    void ClosePassTime() {
        CancelInvoke("UpdatePassTime");
    }

    void UpdatePassTime() {

        string msg = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetGuildFightSceneNextMsg();

        if (string.IsNullOrEmpty(msg)) {
            // OnClose cancels the repeat and hides the strip, so polling ends with the last
            // message.
            OnClose();
            return;
        }

        labelMsg.text = msg;
    }
}
