/*
 * Runs the matching screen: a row of lineup slots and a timer label that updates every second. The
 * SetData overloads, MatchSuccess and OnCloseWin share one repeating UpdatePassTime invoke. It
 * counts up while the manager reports Matching and counts down to scene entry once it reports
 * MatchSuccess. Slots are filled by key, by list position, by index or into the first free slot,
 * and are emptied by hero id.
 */
using UnityEngine;
using System.Collections.Generic;

public class HKUIHuntKillMatchWindow : MonoBehaviour
{
	public GameObject leftContainer;
	public UILabel labelTime;
	public UIButton btnCancelMatch;
	public HKHuntKillMatchItem[] itemList;
	private int time = 0;

	private void Awake()
	{
		for (int i = 0; i < itemList.Length; i++)
		{
			HKHuntKillMatchItem item = itemList[i];
			// Slot indexes start at 1, and the dictionary overload of SetData uses them as keys.
			item.index = i + 1;
			item.OnAddHeroClick += OnAddHeroClick;
		}
		EventDelegate.Add(btnCancelMatch.onClick, new EventDelegate.Callback(OnBtnClick));
	}

	private void OnBtnClick()
	{
		UIButton currentBtn = UIButton.current;
		if (currentBtn == this.btnCancelMatch)
		{
			HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().RequestHuntKillCancelMatch();
		}
	}

	private void OnAddHeroClick()
	{
	}

	/// <summary>
	/// 设置数据
	/// </summary>
	public void SetData(Dictionary<int, HKHuntKillRoleModel> dic, int _time)
	{
		// Cancels any running timer first; otherwise Unity would add a second repeat and the label
		// would change twice per tick.
		OnCloseWin();

		time = _time;
		InvokeRepeating("UpdatePassTime", 0, 1);

		for (int i = 0; i < itemList.Length; i++)
		{
			HKHuntKillMatchItem item = itemList[i];
			if (dic.ContainsKey(item.index))
			{
				// With three slots and keys {1, 3}, slots 1 and 3 show heroes and slot 2 shows the
				// placeholder.
				item.SetData(dic[item.index]);
			}
			else
			{
				item.SetData(null);
			}
		}
	}

	public void SetData(List<HKHuntKillRoleModel> _list, int _time)
	{
		btnCancelMatch.gameObject.SetActive(true);
		time = _time;
		OnCloseWin();
		InvokeRepeating("UpdatePassTime", 0, 1);

		for (int i = 0; i < itemList.Length; i++)
		{
			HKHuntKillMatchItem item = itemList[i];
			if (_list.Count > i)
			{
				item.SetData(_list[i]);
			}
			else
			{
				item.SetData(null);
			}
		}
	}

	public void SetDataByIndex(HKHuntKillRoleModel _model, int _index)
	{
		for (int i = 0; i < itemList.Length; i++)
		{
			HKHuntKillMatchItem item = itemList[i];
			if (item.index == _index)
			{
				item.SetData(_model);
			}
		}
	}

	public void DelHeroItem(int roleId)
	{
		for (int i = 0; i < itemList.Length; i++)
		{
			HKHuntKillMatchItem item = itemList[i];
			if (item.heroId == roleId)
			{
				item.SetData(null);
			}
		}
	}

	public void AddHeroItem(HKHuntKillRoleModel model)
	{
		for (int i = 0; i < this.itemList.Length; i++)
		{
			HKHuntKillMatchItem item = this.itemList[i];
			// A heroId of 0 marks a free slot. Only the first free slot is filled, and if none is
			// free the model is dropped.
			if (item.heroId == 0)
			{
				item.SetData(model);
				return;
			}
		}
	}

	public void MatchSuccess()
	{
		labelTime.text = string.Empty;
		btnCancelMatch.gameObject.SetActive(false);

		// Countdown start: the first tick shows 6 at once, then 5 down to 0 one second apart. The
		// tick that shows 0 stops the timer and enters the scene, provided the manager still
		// reports MatchSuccess.
		time = 6;
		OnCloseWin();
		InvokeRepeating("UpdatePassTime", 0, 1);
	}

	public void MatcheSuccessForRandom()
	{
		btnCancelMatch.gameObject.SetActive(false);
	}

	private void UpdatePassTime()
	{
		labelTime.text = this.time.ToString();
		if (HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().huntKillMatchState == HKHuntKillDefine.HuntKillMatchState.Matching)
		{
			this.time++;
		}
		else if (HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().huntKillMatchState == HKHuntKillDefine.HuntKillMatchState.MatchSuccess)
		{
			if (this.time == 0)
			{
				this.OnCloseWin();
				HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().EnterLeiShaScene();
			}
			else
			{
				this.time--;
			}
		}
	}

	public void OnCloseWin()
	{
		CancelInvoke("UpdatePassTime");
	}
}
