/*
 * Shows a modal result screen after a King of War fight. ShowUI picks which result panel is
 * visible and plays a sound for it. Any OK button or the win button swaps that view for a reward
 * panel, which is filled from the data manager's fight score and two reward tables. The know
 * button broadcasts an event instead. OnOpen hides the reward panel, so each opening starts on the
 * result view.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;
using XLua;

[Hotfix]
[LuaCallCSharp]
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.KingOfWarFightResultWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKKingOfWarFightResultWindow: HKUIWindowBase
{
    public GameObject winUI;
    public GameObject failUI;
	public UILabel killerLabel;
	public GameObject drawUI;
	public GameObject rewardUI;
	public List<UIButton> okBtns;

	public UIButton winBtn;
	public UILabel scoreLabel;
	public List<HKItemFace> enterRewardList;
	public List<HKItemFace> scoreRewardList;
	public UIButton knowBtn;

	/// <summary>
	/// All buttons share one handler, which tells them apart through UIButton.current when clicked.
	/// </summary>
	private void Awake()
	{
		for (int i = 0; i < okBtns.Count; ++i)
		{
			EventDelegate.Add (okBtns [i].onClick, OnOkBtnClick);
		}
		EventDelegate.Add (winBtn.onClick, OnOkBtnClick);
		EventDelegate.Add(knowBtn.onClick, OnOkBtnClick);
	}
	
	public override void OnOpen()
	{
		base.OnOpen();
		rewardUI.gameObject.SetActive (false);
	}
	
	protected override void RegisterEvent()
	{
		base.RegisterEvent();
	}

	private void OnOkBtnClick()
	{
		UIButton btn = UIButton.current;
		// The know button only broadcasts and never opens the reward panel; every other wired
		// button calls ShowReward.
		if (btn == knowBtn)
		{
			HKEventSystem.getInstance().broadcastEvent((int)HKEventDefine.HK_EventDefine.INT_EVENT_KING_OF_WAR_FIGHT_RESULT_KNOW, null);
		}
		else
		{
			ShowReward();
		}
	}

    public void ShowUI(HKCustomDefine.王者纷争战斗结果 result)
    {
        switch (result)
        {
            case HKCustomDefine.王者纷争战斗结果.胜利:
                winUI.SetActive(true);
                failUI.SetActive(false);
				drawUI.SetActive(false);
				HKAudio.Play ("Sound_at_win");
                break;
            case HKCustomDefine.王者纷争战斗结果.失败:
                winUI.SetActive(false);
                failUI.SetActive(true);
				drawUI.SetActive(false);
				SetKiller();
				HKAudio.Play ("Sound_at_lose");
                break;
			case HKCustomDefine.王者纷争战斗结果.平局:
				winUI.SetActive(false);
				failUI.SetActive(false);
				drawUI.SetActive(true);
				HKAudio.Play ("Sound_at_lose");
				break;
			// The 死亡复活 case hides all three result panels and still plays the losing sound.
			case HKCustomDefine.王者纷争战斗结果.死亡复活:
				winUI.SetActive(false);
				failUI.SetActive(false);
				drawUI.SetActive(false);
				HKAudio.Play ("Sound_at_lose");
				break;
        }
    }

	public void SetKiller()
	{
		killerLabel.text = HKKingOfWarDataManager.GetInstance().last_killer_msg;

	}

	public void ShowReward()
	{
		winUI.SetActive(false);
		failUI.SetActive(false);
		drawUI.SetActive(false);
		rewardUI.gameObject.SetActive (true);
		scoreLabel.text = string.Format("{0}", HKKingOfWarDataManager.GetInstance().fight_score);

		// The score reward row is looked up by the current fight score, and its Key/Value pairs
		// are passed straight to SetData.
		table_activity_wzfz_reward data1 = DataBaseManager<HKActivityWZFZRewardManager, table_activity_wzfz_reward>.GetInstance().GetDataByScore(HKKingOfWarDataManager.GetInstance().fight_score);
		List<KeyValuePair<int, int>> rewardList1 = data1.rewards;

		// Slots beyond the reward count are hidden. For example, 5 slots and 3 rewards show slots
		// 0–2 and hide 3–4. Rewards beyond the slot count are not shown.
		for (int i = 0; i < scoreRewardList.Count; ++i) 
		{
			HKItemFace itemFace = scoreRewardList[i];
			if (i < rewardList1.Count) {
				itemFace.gameObject.SetActive (true);
				itemFace.SetData (rewardList1 [i].Key, rewardList1 [i].Value);
			} else {
				itemFace.gameObject.SetActive (false);
			}

		}

		// The entry rewards always come from row 1, whatever the score.
		table_activity_wzfz data2 = DataBaseManager<HKActivityWZFZManager, table_activity_wzfz>.GetInstance().GetData(1);
		List<KeyValuePair<int, int>> rewardList2 = data2.rewards;
		
		for (int j = 0; j < enterRewardList.Count; ++j) 
		{
			HKItemFace itemFace = enterRewardList[j];
			if (j < rewardList2.Count) {
				itemFace.gameObject.SetActive (true);
				itemFace.SetData (rewardList2 [j].Key, rewardList2 [j].Value);
			} else {
				itemFace.gameObject.SetActive (false);
			}
			
		}
	}
}
