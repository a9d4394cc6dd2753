/*
 * Shows the guide box tip with text from guide data row 13. Clicking its close object hides the
 * tip and calls HKRuinsDataManager.SetLastPlayerState.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKUIRuinsGuideOpenBoxTip : MonoBehaviour
{
    public UILabel labelGuide;
    public GameObject guideCloseObj;

    private vp_Timer.Handle timer;

    void Awake()
    {
        UIEventListener.Get(guideCloseObj).onClick += OnGuideObjClose;
    }

    private void OnGuideObjClose(GameObject _obj)
    {
        Close();
        HKSingletonMonoBehaviour<HKRuinsDataManager>.GetInstance().SetLastPlayerState();
    }

    public void Open()
    {
        this.gameObject.SetActive(true);
        labelGuide.text = DataBaseManager<hkCbdgGuideDataManager, table_cbdg_guide_data>.GetInstance().GetDataById(13).content_i18n;

        // The close object's BoxCollider2D stays disabled for 1 second. Any earlier pending timer
        // is cancelled first, so repeated Open calls leave only one timer running.
        guideCloseObj.GetComponent<BoxCollider2D>().enabled = false;
        CloseTimer();
        timer = new vp_Timer.Handle();
        vp_Timer.In(1f, () =>
        {
            guideCloseObj.GetComponent<BoxCollider2D>().enabled = true;
        }, timer);
    }

    public void Close()
    {
        // Cancelling here stops a pending timer from re-enabling the collider after the tip has
        // closed.
        CloseTimer();
        this.gameObject.SetActive(false);
    }

    private void CloseTimer()
    {
        if (null != timer)
        {
            timer.Cancel();
            timer = null;
        }
    }
}
