/*
 * Shows one buff's icon, name, description and a countdown of its remaining time. Either
 * UpdateBuff overload copies the buff's icon, start time, duration and texts into fields, then
 * UpdatePassTime redraws the labels from those fields. While the component is enabled,
 * UpdatePassTime also reruns every 0.1 seconds, so the countdown keeps moving without further
 * calls.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKBuffTip : MonoBehaviour
{
    public UISprite buffIconSprite;
    public UILabel buffTitleLabel;
    public UILabel buffDescLabel;
    public UILabel buffTimeLabel;
    public List<ServerBackBaseBuff> buffList;
    public float recordTime;
    public float liveTime;
    public string buffDesc;
    public string buffName;

    public void UpdateBuff(ServerBackBaseBuff _buffl)
    {
        ServerBackBaseBuff buffl = _buffl;
        HKIconManager.SetImage(buffIconSprite, HKAtlasDefine.SKILL_ICON_New, buffl.data.head_icon);
        // The server buff's recordTime here and the client buff's startTime below both become the
        // start point that remaining time is measured from, in Time.time seconds.
        recordTime = buffl.recordTime;
        liveTime = buffl.liveTime;
        buffDesc = buffl.data.buff_des_i18n;
        buffName = buffl.data.name_i18n;
        UpdatePassTime();
    }

    public void UpdateBuff(HKBuffL _buffl)
    {
        HKBuffL buffl = _buffl;
        HKIconManager.SetImage(buffIconSprite, HKAtlasDefine.SKILL_ICON_New, buffl.data.head_icon);
        recordTime = buffl.startTime;
        liveTime = buffl.liveTime;
        buffDesc = buffl.data.buff_des_i18n;
        buffName = buffl.data.name_i18n;
        UpdatePassTime();
    }

    private void OnEnable()
    {
        // Cancelling first keeps repeated enables from stacking two repeating calls.
        CancelInvoke("UpdatePassTime");
        InvokeRepeating("UpdatePassTime", 0, 0.1F);
    }

    private void OnDisable()
    {
        CancelInvoke("UpdatePassTime");
    }

    private void UpdatePassTime()
    {
        string outtime = string.Empty;
        int time = 0;
        int m = 0;
        int s = 0;
        float passtime = 0;
        string minute = string.Empty;
        string second = string.Empty;
        buffTitleLabel.text = buffName;
        buffDescLabel.text = buffDesc;
        // Remaining seconds are the duration minus the time elapsed since the start.
        passtime = (liveTime - (Time.time - recordTime));
        if (passtime < 0)
        {
            outtime = string.Empty;
        }
        else
        {
            time = (int) passtime;
            m = time/60;
            s = time%60;
            // Minutes are not padded but seconds are. For example, 75.4 seconds remaining
            // truncates to 75, which gives m 1 and s 15 and shows as 1:15 inside the colour tag.
            minute = m < 10 ? string.Format("{0}{1}", string.Empty, m) : m.ToString();
            second = s < 10 ? string.Format("{0}{1}", "0", s) : s.ToString();
            outtime = string.Format("[{2}]{0}:{1}[-]", minute, second, HKFontColorDefine.H_1ECD9B);
        }
       // Zero or negative remaining time shows 0s instead of a clock.
       buffTimeLabel.text = passtime > 0 ? outtime : "0s";
    }
}
