/*
 * Buttons that quit the application, return to hero selection after clearing pending tip modules,
 * log a questionnaire click, or switch account through the SDK helper.
 */
using UnityEngine;

public class HKUIGameSetting_UsernameSetting : HKUIWindowBase
{
	public void QuitGame()
	{
		Application.Quit();
	}

	public void ReturnSelect()
	{
		HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().showTipModules.Clear();
		HKApplicationEvent.ReSelectedHero();
	}

	public void Questionnaire()
	{
		HKDebug.Log("问卷调查接口", "g", "HKDEBUG");
	}

	public void ChangeAccount()
	{
		HKDebug.Log("切换账号按钮被点击", "g", "HKDEBUG");
		HKSingletonInst<HKSDKUtils>.GetInstance().ChangeAccount();
	}
}
