/*
 * Keeps a send-enabled flag and the hero's last position for reporting movement to the server.
 * stopSendPoint clears the flag and cancels any scheduled sendPoint call. Setting IsSendPoint to
 * true resets the stored position to the current one.
 */
using UnityEngine;

public class HKHeroPointToServer : MonoBehaviour
{
    private Vector3 lasepoint;
    private HKHeroL ower;
    public static float SEND_POINT_INTERVAL = 0.25f;

    /// <summary>
    /// Starts true, so sending stays enabled until stopSendPoint or the setter clears it.
    /// </summary>
    private bool _isSendPoint = true;
    public bool IsSendPoint
    {
        get
        {
            return _isSendPoint;
        }
        set
        {
            _isSendPoint = value;
            if (_isSendPoint)
            {
                lasepoint = base.gameObject.transform.position;
            }
        }
    }

    private void Start()
    {
        this.ower = base.gameObject.GetComponent<HKHeroL>();
    }

    public void stopSendPoint()
    {
        _isSendPoint = false;
        base.CancelInvoke("sendPoint");
    }

    public void startSendPoint()
    {
       
    }

    private void sendPoint()
    {
    }


    public void idleSendPoint()
    {
       
    }
}
