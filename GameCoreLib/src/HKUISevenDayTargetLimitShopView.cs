/*
 * Shows one day's limited-shop entries as a paged, centred strip with previous/next buttons and a
 * per-second countdown label. SetShopItemsData reuses existing grid children, names each active
 * item by its 1-based position, and keeps them in shopItemInList. The button handlers and
 * RefershPreBackBtnShow parse those names back into list indices. centerShopItem is shared state,
 * set by the delayed reset, by the centring callback and read by every navigation method, so it
 * must be set before the buttons are used.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HKUISevenDayTargetLimitShopView : HKUISevenDayTargetViewBase
{
	public UILabel lastTimeLabel;
	public UIGrid buyCardGrid;
	public UIScrollBar scrollBar;
	public GameObject shopItemClone;
	public UIButton preBtn;
	public UIButton nextBtn;
	public UICenterOnChild centerOnChild;
	public UIScrollView scrollView;
	private List<HKUISevenDayTargetLimitShopItem> shopItemInList = new List<HKUISevenDayTargetLimitShopItem>();
	private List<HKUISevenDayTargetLimitShopItem> cacheShopItems = new List<HKUISevenDayTargetLimitShopItem>();
	private HKUISevenDayTargetLimitShopItem centerShopItem;
	private float mBarSize;
	private float scrollBarValue;

	private bool isFirstShow = true;

	/// <summary>
	/// Stores the scroll bar's starting size so EventDelegate_BarDargFinished can restore it after
	/// a drag.
	/// </summary>
	private void Start()
	{
		EventDelegate.Add(preBtn.onClick, EventClick_PreBtn);
		EventDelegate.Add(nextBtn.onClick, EventClick_NextBtn);
		centerOnChild.Recenter();
		centerOnChild.onCenter = EventDelegate_OnCenterEnd;
		scrollView.onDragFinished = EventDelegate_BarDargFinished;
		if (null != scrollBar)
		{
			mBarSize = scrollBar.barSize;
		}
	}

	/// <summary>
	/// Restarts the countdown and rebuilds the items, then schedules a reset to the start.
	/// </summary>
	public override void RefershData(int _day, int _type = -1)
	{
		base.RefershData(_day, _type);
		SetCalLastTime();
		SetShopItemsData(_day);
	}

	/// <summary>
	/// Rebuilds the items without the delayed scroll and button reset.
	/// </summary>
	public void RefershDataWhenCalled(int _day)
	{
		SetShopItemsData(_day, false);
	}

	private void SetShopItemsData(int _day, bool _reposition = true)
	{
		// Rebuilds cacheShopItems from current grid children so earlier clones are reused in child
		// order.
		ClearShopItemsData();
		List<HKSevenDayTargetLimitShopDataItem> shopDataItemList = HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().GetTargetLimitShopDatasByDay(_day);
		for (int i = 0; i < shopDataItemList.Count; i++)
		{
			HKUISevenDayTargetLimitShopItem item = null;
			if (i < cacheShopItems.Count)
			{
				item = cacheShopItems[i];
			}
			else
			{
				GameObject _clone = (GameObject)UnityEngine.Object.Instantiate(shopItemClone);
				_clone.transform.parent = buyCardGrid.transform;
				_clone.transform.localPosition = Vector3.zero;
				_clone.transform.localScale = Vector3.one;
				item = _clone.GetComponent<HKUISevenDayTargetLimitShopItem>();
				cacheShopItems.Add(item);
			}
			if (null != item)
			{
				item.gameObject.SetActive(true);
				// The 1-based name is what navigation reads back: the item named "3" sits at
				// shopItemInList[2].
				item.name = (i + 1).ToString();
				item.SetData(shopDataItemList[i]);
				shopItemInList.Add(item);
			}
		}
		// Surplus cached items beyond this day's data are hidden, not destroyed.
		for (int i = shopItemInList.Count; i < cacheShopItems.Count; i++)
		{
			cacheShopItems[i].gameObject.SetActive(false);
		}
		buyCardGrid.repositionNow = true;
		if(_reposition)
		{
			// The delay lets the grid reposition before the scroll bar and buttons are reset.
			vp_Timer.In(0.2f, () =>
			{
				scrollBar.value = 0;
				if (shopItemInList.Count == 0)
				{
					preBtn.gameObject.SetActive(false);
					nextBtn.gameObject.SetActive(false);
					return;
				}
				// Starts on the second item, named "2", when there is one, which hides the previous button.
				centerShopItem = shopItemInList[Mathf.Min(1, shopItemInList.Count - 1)];
				RefershPreBackBtnShow();
			});
		}
	}

	private void ClearShopItemsData()
	{
		cacheShopItems.Clear();
		shopItemInList.Clear();
		if (null != buyCardGrid)
		{
			List<Transform> _childList = buyCardGrid.GetChildList();
			for (int i = 0; i < _childList.Count; i++)
			{
				HKUISevenDayTargetLimitShopItem item = _childList[i].GetComponent<HKUISevenDayTargetLimitShopItem>();
				if (null != item)
				{
					cacheShopItems.Add(item);
				}
			}
		}
	}

	private void SetCalLastTime()
	{
		// Stopping by name first keeps a single countdown running on repeated refreshes.
		StopCoroutine("CalLastTime");
		StartCoroutine("CalLastTime");
	}

	private IEnumerator CalLastTime()
	{
		// Remaining seconds are LastTime minus the seconds counted by GetLastSecond from
		// ReceivedTime; the loop ends without writing once this reaches zero.
		int _totalSeconds = (int)CommonTools.GetLastSecond(HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().ReceivedTime);
		int _lastSecond = HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().LastTime - _totalSeconds;
		while (_lastSecond > 0)
		{
			SetLastTimeLabel(_lastSecond);
			_lastSecond--;
			yield return new WaitForSeconds(1);
		}
	}

	private void SetLastTimeLabel(int _lastSeconds)
	{
		string _str = CommonTools.GetMinTypeBySecond(_lastSeconds);
		lastTimeLabel.text = _str;
	}

	private void EventDelegate_BarDargFinished()
	{
		// After a short delay, re-enables centring, restores the bar size saved in Start and
		// refreshes the buttons.
		vp_Timer.In(0.1f, () =>
		{
			if (!centerOnChild.enabled)
			{
				centerOnChild.enabled = true;
			}
			if (mBarSize != scrollBar.barSize)
			{
				scrollBar.barSize = mBarSize;
			}
			RefershPreBackBtnShow();
		});
	}

	private void EventDelegate_OnCenterEnd(GameObject _centerObject)
	{
		if (null != _centerObject)
		{
			HKUISevenDayTargetLimitShopItem item = _centerObject.GetComponent<HKUISevenDayTargetLimitShopItem>();
			if (null != item)
			{
				// Ignores re-centring on the item already current.
				if (centerShopItem == item)
				{
					return;
				}
				centerShopItem = item;
				HKDebug.Log("item.data.Id : " + item.data.Id);
			}
		}
	}

	private void EventClick_PreBtn()
	{
		if (preBtn == UIButton.current)
		{
			// Name "4" gives index 4, and shopItemInList[2] is the item named "3".
			if (int.Parse(centerShopItem.gameObject.name) > 2)
			{
				int index = int.Parse(centerShopItem.name);
				HKUISevenDayTargetLimitShopItem item = shopItemInList[index - 2];
				centerOnChild.CenterOn(item.transform);
				RefershPreBackBtnShow();
			}
		}
	}

	private void EventClick_NextBtn()
	{
		if (nextBtn == UIButton.current)
		{
			// shopItemInList[index] is the item after the current one: with 5 items, name "3"
			// moves to the item named "4".
			if (int.Parse(centerShopItem.gameObject.name) < shopItemInList.Count - 1)
			{
				int index = int.Parse(centerShopItem.name);
				HKUISevenDayTargetLimitShopItem item = shopItemInList[index];
				centerOnChild.CenterOn(item.transform);
				RefershPreBackBtnShow();
			}
		}
	}

	private void RefershPreBackBtnShow()
	{
		// With 5 items, next shows only for names below 4 and previous only for names above 2.
		if (int.Parse(centerShopItem.name) >= shopItemInList.Count - 1)
		{
			nextBtn.gameObject.SetActive(false);
		}
		else
		{
			nextBtn.gameObject.SetActive(true);
		}
		if (int.Parse(centerShopItem.name) <= 2)
		{
			preBtn.gameObject.SetActive(false);
		}
		else
		{
			preBtn.gameObject.SetActive(true);
		}
	}

	public override void Dispose()
	{
		base.Dispose();
		// The countdown coroutine is stopped only while this view is active and enabled.
		if (isActiveAndEnabled) 
		{
			StopCoroutine("CalLastTime");
		}
	}
}
