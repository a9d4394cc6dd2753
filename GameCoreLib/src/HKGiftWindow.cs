/*
 * Lists daily gifts, one row per gift record, with each row showing its reward items and a claim
 * button whose look follows the record's state. HKGiftWindow and HKGiftItem both pool their child
 * objects. Existing objects are refilled, new ones are instantiated from a prefab, and surplus
 * ones are hidden rather than destroyed. A claim click sends the request for that day, and
 * ChangeGiftState later redraws the matching row from its data object. Opening the window adds a
 * JoyPanel ban, and a background click removes it before closing the window.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKGiftItem : MonoBehaviour
{
	public UILabel titleLabel;

	public UIButton stateBtn;

	public UILabel stateLabel;

	public UIGrid item_grid;

	public UnityEngine.GameObject itemPrefab;

	public HKGiftData data;

	/// <summary>
	/// Pool of reward views. It only grows; entries past the current item count are kept but
	/// hidden.
	/// </summary>
	private List<HKRewardItem> cacheItemList = new List<HKRewardItem>();

	private void Start()
	{
		EventDelegate.Add(stateBtn.onClick, OnBtnClick);
	}

	private void Update()
	{
	}

	public void SetData(HKGiftData _data)
	{
		data = _data;
		// A null record is stored, but the row keeps its previous content on screen and
		// UpdateState is skipped.
		if (data == null)
		{
			return;
		}
		titleLabel.text = $"Day {data.day}";
		for (int i = 0; i < data.itemList.Count; i++)
		{
			HKRewardItem hKRewardItem;
			if (i < cacheItemList.Count)
			{
				hKRewardItem = cacheItemList[i];
			}
			else
			{
				UnityEngine.GameObject gameObject = UnityEngine.Object.Instantiate(itemPrefab);
				gameObject.transform.parent = item_grid.transform;
				gameObject.transform.localPosition = Vector3.zero;
				gameObject.transform.localScale = Vector3.one;
				hKRewardItem = gameObject.GetComponent<HKRewardItem>();
				cacheItemList.Add(hKRewardItem);
			}
			hKRewardItem.gameObject.SetActive(true);
			// The key and value of each pair go to SetShowInfo as its first two arguments.
			KeyValuePair<int, int> keyValuePair = data.itemList[i];
			int key = keyValuePair.Key;
			KeyValuePair<int, int> keyValuePair2 = data.itemList[i];
			hKRewardItem.SetShowInfo(key, keyValuePair2.Value, false, true, true);
		}
		if (data.itemList.Count < cacheItemList.Count)
		{
			for (int j = data.itemList.Count; j < cacheItemList.Count; j++)
			{
				cacheItemList[j].gameObject.SetActive(false);
			}
		}
		item_grid.repositionNow = true;
		UpdateState();
	}

	private void OnBtnClick()
	{
		UIButton current = UIButton.current;
		// Acts only when the button NGUI reports as current is this row's own button. The day is
		// narrowed to byte for the request.
		if (current == stateBtn)
		{
			HKRequestManager.getInstance().reqGetGift((byte)data.day);
		}
	}

	public void UpdateState()
	{
		// Collects every sprite and label under the reward grid, hidden pooled items included, so
		// they can be tinted as a group.
		List<UISprite> list = NGUITools.FindInChildren<UISprite>(item_grid.gameObject);
		List<UILabel> list2 = NGUITools.FindInChildren<UILabel>(item_grid.gameObject);
		// State 1 darkens the rewards and overwrites every pooled item's number label with
		// "Claimed". Any other state restores white sprites and the default text colour.
		if (data.state == 1)
		{
			foreach (UISprite item in list)
			{
				item.color = Color.black;
			}
			foreach (UILabel item2 in list2)
			{
				item2.color = Color.gray;
			}
			foreach (HKRewardItem cacheItem in cacheItemList)
			{
				UILabel numLabel = cacheItem.numLabel;
				numLabel.text = "Claimed";
			}
		}
		else
		{
			foreach (UISprite item3 in list)
			{
				item3.color = Color.white;
			}
			foreach (UILabel item4 in list2)
			{
				item4.color = new Color(0.368627459f, 0.454901963f, 0.474509805f);
			}
		}
		// Only state 0 turns the collider on. States 1 and 2 both show a black, non-clickable
		// button and differ only in the label text. Any other value leaves the button as it was.
		stateBtn.GetComponent<HKUIButton>().IsShowTips = (data.state == 0);
		if (data.state == 0)
		{
			stateBtn.tweenTarget.GetComponent<UISprite>().color = Color.white;
			stateBtn.defaultColor = Color.white;
			stateBtn.disabledColor = Color.white;
			stateBtn.hover = Color.white;
			stateBtn.pressed = Color.white;
			stateBtn.GetComponent<Collider2D>().enabled = true;
			stateLabel.text = "Claim";
			stateLabel.color = new Color(0.368627459f, 0.454901963f, 0.474509805f);
			stateBtn.UpdateColor(true);
		}
		else if (data.state == 1)
		{
			stateBtn.tweenTarget.GetComponent<UISprite>().color = Color.black;
			stateBtn.defaultColor = Color.black;
			stateBtn.disabledColor = Color.black;
			stateBtn.hover = Color.black;
			stateBtn.pressed = Color.black;
			stateBtn.GetComponent<Collider2D>().enabled = false;
			stateLabel.text = "Claimed";
			stateLabel.color = new Color(0.498039216f, 0.498039216f, 0.498039216f);
			stateBtn.UpdateColor(true);
		}
		else if (data.state == 2)
		{
			stateBtn.tweenTarget.GetComponent<UISprite>().color = Color.black;
			stateBtn.defaultColor = Color.black;
			stateBtn.disabledColor = Color.black;
			stateBtn.hover = Color.black;
			stateBtn.pressed = Color.black;
			stateBtn.GetComponent<Collider2D>().enabled = false;
			stateLabel.text = "Claim";
			stateLabel.color = new Color(0.498039216f, 0.498039216f, 0.498039216f);
			stateBtn.UpdateColor(true);
		}
	}
}
[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.GiftWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKGiftWindow : HKUIWindowBase
{
	/// <summary>
	/// After SetData, index i holds the row for giftDataList[i]. ChangeGiftState searches this
	/// list.
	/// </summary>
	public List<HKGiftItem> cacheGiftItemList = new List<HKGiftItem>();

	public UnityEngine.GameObject giftItemPrefab;

	public UIGrid giftItem_grid;

	public UISprite backGroundSp;

	private void Start()
	{
		UIEventListener.Get(backGroundSp.gameObject).onClick += OnBgClick;
	}

	private void Update()
	{
	}

	public override void OnOpen()
	{
		base.OnOpen();
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddBanWindow(HKUIDefine.WindowType.JoyPanel);
		SetData();
	}

	public void SetData()
	{
		List<HKGiftData> giftDataList = HKSingletonMonoBehaviour<HKGiftDataManager>.GetInstance().giftDataList;
		for (int i = 0; i < giftDataList.Count; i++)
		{
			HKGiftItem hKGiftItem;
			if (i < cacheGiftItemList.Count)
			{
				hKGiftItem = cacheGiftItemList[i];
			}
			else
			{
				UnityEngine.GameObject gameObject = UnityEngine.Object.Instantiate(giftItemPrefab);
				gameObject.transform.parent = giftItem_grid.transform;
				gameObject.transform.localScale = Vector3.one;
				gameObject.transform.localPosition = Vector3.zero;
				hKGiftItem = gameObject.GetComponent<HKGiftItem>();
				cacheGiftItemList.Add(hKGiftItem);
			}
			hKGiftItem.gameObject.SetActive(true);
			hKGiftItem.SetData(giftDataList[i]);
		}
		if (giftDataList.Count < cacheGiftItemList.Count)
		{
			for (int j = giftDataList.Count; j < cacheGiftItemList.Count; j++)
			{
				cacheGiftItemList[j].gameObject.SetActive(false);
			}
		}
		giftItem_grid.repositionNow = true;
	}

	/// <summary>
	/// Redraws only the first active row whose day matches, then stops. It reads that row's current
	/// data object, so the new state must already be set on that object. If no row matches, nothing
	/// happens.
	/// </summary>
	public void ChangeGiftState(int day)
	{
		for (int i = 0; i < cacheGiftItemList.Count; i++)
		{
			HKGiftItem hKGiftItem = cacheGiftItemList[i];
			if (hKGiftItem.gameObject.activeInHierarchy && hKGiftItem.data != null && hKGiftItem.data.day == day)
			{
				hKGiftItem.UpdateState();
				return;
			}
		}
	}

	private void OnBgClick(UnityEngine.GameObject go)
	{
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GiftWindow, true);
	}
}
