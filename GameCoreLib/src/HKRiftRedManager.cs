/*
 * Decides whether the rift modules show red-dot hints and pushes refreshes to the main city and
 * any open rift window. Every check first needs its module open, and each refresh also runs only
 * in the main city.
 */
using CatLib;


public class HKRiftRedManager{

  /// <summary>
  /// Returns true at the first hit: remaining RiftWin entries, then claimable personal daily tasks,
  /// then claimable personal cumulative tasks.
  /// </summary>
  public static bool CheckRiftTip() {
    if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Rift)) {
      return false;
		}
    if(CheckRiftRedByEnterNum())
    {
      return true;
    }
		if (CheckRiftRedByEnterNum()) {
			return true;
		}
		if (CheckRiftRedTip(HKRiftDefine.RiftType.RiftWin, HKRiftDefine.RiftWinTipType.personalDailyTip)) {
			return true;
		}
		if (CheckRiftRedTip(HKRiftDefine.RiftType.RiftWin, HKRiftDefine.RiftWinTipType.personalLeijiTip)) {
			return true;
		}
		return false;
	}
	// 猎戮战场判断次数红点 有默认购买次数且小于当前vip累计次数击杀
	public static bool CheckRiftRedByEnterNum() {
    int currVIPMaxNum = 0;
    // True when the current VIP cap still leaves unused RiftWin entries; the cap itself is not
    // used here.
    if (HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().GetCurrVipLastEnterNum(HKRiftDefine.RiftType.RiftWin,out currVIPMaxNum) > 0) {
			return true;
		}
		return false;
	}

  #region 商城红点
  public static bool CheckRiftRedByMall() {
    return HKSingletonMonoBehaviour<HKMallRedManager>.GetInstance().CheckMallByMallType(HKMallDefine.MallType.Shikong);
  }
  #endregion
  #region 猎戮战场
  /// <summary>
  /// 猎戮战场
  /// </summary>
  public static bool CheckRiftRedTip(HKRiftDefine.RiftType _riftType, HKRiftDefine.RiftWinTipType _type) {
    var datas = HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().GetTasksByType(_riftType, _type);

    for (int i = 0; i < datas.Count; i++) {
      if (datas[i].isCanReceive) {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Updates the main-city tip, the rift window's button reds when GetWindow returns a window, and
  /// the rank reward red for this module.
  /// </summary>
  public static void RefershRiftRed() {
    if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Rift)) {
      return;
    }
    if(!CommonTools.IsInMainCity())
    {
      return;
    }
    HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckRiftTip();

    var riftWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRiftWindow>(HKUIDefine.WindowType.RiftWindow, false);
    if (null != riftWindow) {
      riftWindow.riftCommonUI.SetButtonRed();
    }
    DataBaseManager<HKJingJiChangDataManager, table_xianxue_rank_reward>.GetInstance().ResetDuoBaoWinSingleItemRed(HKModuleDefine.moduleType.Rift);
  }
  #endregion
  #region 地狱战场
  public static bool CheckRiftInfernalTip() {
    return false;
  }

  public static void RefershRiftInfernalRed() {
  }
  #endregion
  #region 贵族战场
  /// <summary>
  /// All three must hold: module open, remaining Noble entries, and at least one month card.
  /// </summary>
  public static bool CheckRiftNobleTip() {
    if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.RiftNoble)) {
      return false;
    }
    if (!CheckRiftNobleEnterNum()) {
      return false;
    }
    if (!CheckRiftNobleEnterCard()) {
      return false;
    }
    return true;
  }

  public static bool CheckRiftNobleEnterCard() {
    return HKSingletonMonoBehaviour<HKMonthCardDataManager>.GetInstance().HasAnyCard();
  }
  // 贵族战场判断次数红点 有默认购买次数且小于当前vip累计次数击杀
  public static bool CheckRiftNobleEnterNum() {
    int currVIPMaxNum = 0;
    return HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().GetCurrVipLastEnterNum(HKRiftDefine.RiftType.RiftNobleWin,out currVIPMaxNum) > 0;
  }

  public static void RefershRiftNobleRed() {
    if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.RiftNoble)) {
      return;
    }
    if (!CommonTools.IsInMainCity()) {
      return;
    }
    HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckRiftNobleTip();
    var riftNobleWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRiftNobleWindow>(HKUIDefine.WindowType.RiftNobleWindow, false);
    if (null != riftNobleWindow) {
      riftNobleWindow.riftCommonUI.SetButtonRed();
    }
    DataBaseManager<HKJingJiChangDataManager, table_xianxue_rank_reward>.GetInstance().ResetDuoBaoWinSingleItemRed(HKModuleDefine.moduleType.RiftNoble);
  }
  #endregion
  /// <summary>
  /// Runs the three refreshes in turn; each one applies its own module and main-city checks.
  /// </summary>
  public static void RefershRiftAllRed() {
    RefershRiftRed();
    RefershRiftInfernalRed();
    RefershRiftNobleRed();
  }
}
