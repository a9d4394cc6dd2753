/// <summary>
/// Combines the weal red-dot sources into one answer for the main weal button. isShowRedDot checks
/// resource recovery, seven-day, power, level-up, online and eat-meat in an else-if chain that
/// stops at the first true, then checks sign-in on its own, so the result is true when any of the
/// seven is true. RefershWealBtnRedDot asks the city main manager to recheck the weal dot only
/// while the menu window is open.
/// </summary>
public class HKWealDataManager : HKSingletonMonoBehaviour<HKWealDataManager>
{
    public bool isShowRedDot()
    {
        bool _showRedDot = false;
        if (HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance().canShowRedDot())
        {
            _showRedDot = true;
        }
        else if (HKSingletonMonoBehaviour<HKWealSevenDaysDataManager>.GetInstance().canShowRedDot(WealSevenGiftType.WealModel))
        {
            _showRedDot = true;
        }
        else if (HKSingletonMonoBehaviour<HKWealPowerUpLevelDataManager>.GetInstance().CanPowerShowRedDot())
        {
            _showRedDot = true;
        }
        else if (HKSingletonMonoBehaviour<HKWealPowerUpLevelDataManager>.GetInstance().CanUplevelShowRedDot())
        {
            _showRedDot = true;
        }
        else if (HKSingletonMonoBehaviour<HKWealOnLineGiftDataManager>.GetInstance().CanShowRedDot())
        {
            _showRedDot = true;
        }
        else if (HKSingletonMonoBehaviour<HKWealEatMeatDataManager>.GetInstance().CanShowRedDot())
        {
            _showRedDot = true;
        }

        if (HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().HasNoSignIn())
        {
            _showRedDot = true;
        }
        return _showRedDot;
    }


    public void RefershWealBtnRedDot()
    {
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MenuWindow))
        {
            HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckWealRedDot();
        }
    }
}
