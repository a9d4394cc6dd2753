/*
 * Sends a heartbeat request through HKRequestManager about every five seconds of Time.time.
 * Sending runs only after StartSendHeart has enabled it and stops when StopSendHeart disables it.
 */
using UnityEngine;

using VelbeLio;


public class HKSampleHeartSendManager : HKSingletonMonoBehaviour<HKSampleHeartSendManager>
{
    private float sendHeartInterval = 5.0f;
    private float lastSendTime = 0f;

    private bool isSendHeartMessage = false;

    private int maxSend;
    private int maxRec = 0;

    // Update is called once per frame
    void Update()
    {
        if (!isSendHeartMessage)
            return;

        // The check is strictly greater than the interval, and since lastSendTime starts at 0, the
        // first heartbeat goes out once Time.time passes 5 seconds.
        if (Time.time - lastSendTime > sendHeartInterval)
        {
            HKRequestManager.getInstance().sendHertPackage();
            lastSendTime = Time.time;
        }
    }


    /// <summary>
    /// 开始发送心跳
    /// </summary>
    public void StartSendHeart()
    {
        isSendHeartMessage = true;
    }

    /// <summary>
    /// 停止发送心跳
    /// </summary>
    public void StopSendHeart()
    {
        isSendHeartMessage = false;
    }
}
