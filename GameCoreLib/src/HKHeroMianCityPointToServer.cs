/*
 * Every SEND_POINT_INTERVAL seconds (2 by default), while the hero lives and is in the main city,
 * it reports the hero's position to the server once it has moved more than 2 units from the last
 * reported spot. Start caches the HKHeroL on the same object and begins the repeating sendPoint
 * call. stopSendPoint cancels that call.
 */
using UnityEngine;

/// <summary>
/// 向服务器发送主城玩家移动位置
/// </summary>
public class HKHeroMianCityPointToServer : MonoBehaviour
{
    public static float SEND_POINT_INTERVAL = 2f;

    private Vector3 lastpoint;
    private HKHeroL ower;

    void Start()
    {
        ower = base.gameObject.GetComponent<HKHeroL>();
        this.startSendPoint();
    }

    public void stopSendPoint()
    {
        base.CancelInvoke("sendPoint");
    }

    public void startSendPoint()
    {
        base.InvokeRepeating("sendPoint", SEND_POINT_INTERVAL, SEND_POINT_INTERVAL);
        this.lastpoint = base.gameObject.transform.position;
    }

    private void sendPoint()
    {
        if ((this.ower == null) || this.ower.IsDead())
        {
            return;
        }
        if (!CommonTools.IsInMainCity())
        {
            return;
        }
        Vector3 position = base.gameObject.transform.position;
        // Only x and z are compared, so a change in height alone causes no send here.
        if ((this.lastpoint.x == position.x) && (this.lastpoint.z == position.z))
        {
            return;
        }
        // lastpoint moves only after a send, so small steps add up. From (0,0,0), a hero at
        // (1,0,1) is about 1.41 away and is not sent; at (2,0,1) it is about 2.24 away and is
        // sent.
        if (Vector3.Distance(this.lastpoint, position) > 2)
        {
            HKRequestManager.getInstance().reqMianCityPointInfo(position);
            this.lastpoint = position;
        }
    }
}
