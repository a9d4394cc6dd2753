/*
 * Decides when to show two role reminders, free mercenary recruits and guild offline rewards, each
 * only while its module is open, and sends them through HKMsgTipsTools. Outside HKScene_MainCity
 * the message is queued instead, and ExecutiveRemind runs the queue later.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKRemindManage : HKSingletonMonoBehaviour<HKRemindManage> {

	private bool remindGuildFirst;
	private readonly List<System.Action> FunctionAction = new List<System.Action>();

	/// <summary>
	/// 招募佣兵
	/// </summary>
	/// <param name="_currValue"></param>
	/// <param name="_newValue"></param>
	public void RemindMercenRecruit(int _currValue, int _newValue) {
		// 模块功能是否开启
		bool isopen = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.JiTan);
		if(!isopen)
			return;
		if (HKSingletonMonoBehaviour<HKMercenRecruitManager>.GetInstance().VerifyRecruitTips()) {
			SendMess("You have remaining free recruit!");
        }
	}

	/// <summary>
	/// 公会建设
	/// </summary>
	/// <param name="_value"></param>
	public void RemindGuildOfflineRewards(int _value) {
		// 模块功能是否开启
		bool isopen = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Group);
		if(!isopen)
			return;
		// The flag is set before the threshold check, so only the first call with the module open
		// is evaluated.
		if (remindGuildFirst)
			return;
		remindGuildFirst = true;
		if (_value < HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildLineRewardNum)
			return;
		SendMess("New military resources sent to guild");
	}

	void SendMess(string str) {
		if (HKToolsUtil.GetCurrentSceneNameByRuntime() != "HKScene_MainCity") {
			FunctionAction.Add(delegate() { HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(str, 0); });
		} else {
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(str, 0);
		}
	}

	public void ExecutiveRemind() {
		// The count is read once, so actions added while the loop runs are not run and are then
		// removed by Clear.
		for (int i = 0, j = FunctionAction.Count; i < j; i++) {
			if (FunctionAction[i] != null) {
				FunctionAction[i]();
			}
		}
		FunctionAction.Clear();
	}

}
