using System;
using System.Collections.Generic;

/// <summary>
/// What the platform SDK glue (HKiOSSdk, HKAndroidSDK_GALRINEX, the login and recharge replies)
/// hands to the game. This build has no SDK, so each call keeps what it was told for the game to
/// read; nothing is sent to an SDK.
/// </summary>
public partial class HKSDKUtils
{
    private int orderSerial;

    /// <summary>
    /// A fresh order id made on the client: device id, time in ms and a running number.
    /// </summary>
    public string CreateOrderIDByClient()
    {
        orderSerial++;
        long ms = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
        return string.Format("{0}{1}{2:D4}", DeviceID ?? string.Empty, ms, orderSerial % 10000);
    }

    /// <summary>
    /// Orders the YSDK could not finish, by shop id; the recharge reply removes them once served.
    /// </summary>
    public List<string> ysdkBadOrderShopIds = new List<string>();

    public void RemoveYsdkBadOrderByShopId(string _shopId)
    {
        ysdkBadOrderShopIds.Remove(_shopId);
    }

    /// <summary>
    /// The five-star (rating) activity: the last state the rating window gave, and whether that
    /// state still has to be reported (it is reported when the game comes back from the store).
    /// </summary>
    public int FiveStartsState { get; private set; } = -1;
    public bool FiveStartsReported { get; private set; }

    public void FiveStartsActivity(int _state)
    {
        FiveStartsState = _state;
        FiveStartsReported = false;
    }

    public void CheckToSendFiveStartsActivityToServer()
    {
        if (FiveStartsState < 0 || FiveStartsReported)
        {
            return;
        }
        FiveStartsReported = true;
        HKDebug.Log("five-star rating reported: " + FiveStartsState, "g", "HKDEBUG");
    }

    /// <summary>
    /// The Facebook button in the game: whether it shows and whether it is lit.
    /// </summary>
    public bool FBBtnShown { get; private set; }
    public bool FBBtnLit { get; private set; }

    public void ShowFBBtnInGame(bool _show)
    {
        FBBtnShown = _show;
    }

    public void SetFBBtnState(bool _lit)
    {
        FBBtnLit = _lit;
    }

    /// <summary>
    /// Told after the SDK checked the Facebook activity counts (button state already set).
    /// </summary>
    public event Action onFBActivityCountsChecked;

    public void FBActivityCountsCheckCallback()
    {
        if (onFBActivityCountsChecked != null)
        {
            onFBActivityCountsChecked();
        }
    }

    /// <summary>
    /// In-app purchase verifications the SDK returned, waiting for the server to check them.
    /// </summary>
    public Queue<string> iapVerifyInfos = new Queue<string>();

    public void IAPVerifyToServerFunc(string _iapVerifyInfo)
    {
        if (!string.IsNullOrEmpty(_iapVerifyInfo))
        {
            iapVerifyInfos.Enqueue(_iapVerifyInfo);
        }
    }

    /// <summary>
    /// Analytics events (Gaea data SDK) and extra-data submissions (Jalsa, by type id) the game
    /// made, in order.
    /// </summary>
    public List<string> gaeaEvents = new List<string>();
    public List<string> submittedExtraDataTypes = new List<string>();

    public void GaeaDataSDKAutoEvent(string _event)
    {
        gaeaEvents.Add(_event ?? string.Empty);
    }

    public void JalsaViaSubmitExtraData(string _type)
    {
        submittedExtraDataTypes.Add(_type);
    }

    /// <summary>
    /// False between appWillResignActive and appWillEnterForeground.
    /// </summary>
    public bool IsAppActive { get; private set; } = true;

    public void appWillResignActive()
    {
        IsAppActive = false;
    }

    public void appWillEnterForeground()
    {
        IsAppActive = true;
    }
}
