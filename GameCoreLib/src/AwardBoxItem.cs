/*
 * Shows one cumulative sign-in reward box. It compares the signed-day count and the claimed reward
 * ids from the sign-in data manager with this box's day and id. From that it switches on the
 * closed box, the opened box or the sparkle effect.
 */
using UnityEngine;

public class AwardBoxItem : MonoBehaviour
{
    public UISprite s_Box;          //宝箱
    public UISprite s_Box_Opend;    //已打开宝箱
    public int s_SliderWidth;       //Slider 的 长度;
    public UILabel l_Day;
    public ParticleSystem f_ui;//闪烁特效

    public void SetData(int _dayInfo , int _id)
    {
        // Claimed (2) overrides signable (1), which overrides the default 3; e.g. with 5 signed
        // days, an unclaimed day-3 box gets 1: closed box plus sparkle, while day 7 gets 3: closed
        // box, no sparkle.
        int _SignState = 3;
        if (HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().signinDayList.Count >= _dayInfo)
        {
            _SignState = 1;
        }
        if (HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().SigninRewardList.Contains(_id))
        {
            _SignState = 2;
        }
        //   1可以签到, 2  已经领取 ， 3  没有签到 
        HKDebug.Log("累签签到状态" + _SignState, "g");
        //天数
        l_Day.text = FormatHelper.Formatted(HKI18NDefine.SignButtomTips_1 , _dayInfo);
        //判断这个日期有没有签到 
        s_Box.gameObject.SetActive(_SignState == 1 || _SignState == 3);
        //宝箱有打开 , 未打开
        s_Box_Opend.gameObject.SetActive(_SignState == 2);

        f_ui.gameObject.SetActive(_SignState == 1);
    }


}
