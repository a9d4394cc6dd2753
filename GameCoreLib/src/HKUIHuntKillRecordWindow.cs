/*
 * Record window with a fixed row of date buttons and a scrolling list of entries. SetData fills
 * the buttons from the date list, stores the entries keyed by date id and shows the first date's
 * entries. Clicking another date moves the label highlight and the selection sprite, then reloads
 * the list. currDateItemId holds the date on show, so clicking it again does nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKUIHuntKillRecordWindow : MonoBehaviour
{
	public UILabel labelNoData;
	public UISprite spriteDateSelect;
	public HKHuntKillRecordDateItem[] dateItem;
	public AdvenceListContent m_wrap;
	private int currDateItemId;
	private HKHuntKillRecordDateItem currItem;
	private Dictionary<int, List<HKHuntKillItemModel>> dic = new Dictionary<int, List<HKHuntKillItemModel>>();

	private void Awake()
	{
		for (int i = 0; i < this.dateItem.Length; i++)
		{
			UIEventListener.Get(this.dateItem[i].gameObject).onClick += new UIEventListener.VoidDelegate(this.OnDateItemClick);
		}
	}

	private void OnDateItemClick(GameObject go)
	{
		HKHuntKillRecordDateItem component = go.GetComponent<HKHuntKillRecordDateItem>();
		if (component.id == this.currDateItemId)
		{
			return;
		}
		if (null != this.currItem)
		{
			this.currItem.SetDateLabel(false);
		}
		this.currItem = component;
		this.currItem.SetDateLabel(true);
		// The dictionary must hold every shown date id, or this lookup throws.
		this.SetRightData(this.dic[component.id], component.id);
	}

	public void SetData(List<HKHuntKillRecordDateItemModel> _list, Dictionary<int, List<HKHuntKillItemModel>> _dic)
	{
		this.currDateItemId = 0;
		// An empty list shows the no-data label and hides the selection sprite, and the right list
		// is left as it was.
		this.labelNoData.gameObject.SetActive(_list.Count <= 0);
		this.spriteDateSelect.gameObject.SetActive(_list.Count > 0);
		this.SetLeftData(_list);
		this.dic = _dic;
		if (_list.Count == 0)
		{
			return;
		}
		this.SetRightData(this.dic[_list[0].id], _list[0].id);
	}

	public void SetRightData(List<HKHuntKillItemModel> _list, int dateItemId)
	{
		this.currDateItemId = dateItemId;
		for (int i = 0; i < this.dateItem.Length; i++)
		{
			HKHuntKillRecordDateItem hkhuntKillRecordDateItem = this.dateItem[i];
			// Reparents the selection sprite under the matching visible button and places it 45
			// units below that button's origin.
			if (hkhuntKillRecordDateItem.gameObject.activeInHierarchy && hkhuntKillRecordDateItem.id == dateItemId)
			{
				this.spriteDateSelect.transform.parent = hkhuntKillRecordDateItem.transform;
				this.spriteDateSelect.transform.localPosition = new Vector3(0f, -45f, 0f);
			}
		}
		this.m_wrap.setData(_list.ConvertAll<object>((HKHuntKillItemModel l) => l));
	}

	public void SetLeftData(List<HKHuntKillRecordDateItemModel> _list)
	{
		for (int i = 0; i < this.dateItem.Length; i++)
		{
			HKHuntKillRecordDateItem hkhuntKillRecordDateItem = this.dateItem[i];
			// Buttons past the list length are hidden; dates past the button count are not shown.
			hkhuntKillRecordDateItem.gameObject.SetActive(_list.Count > i);
			if (_list.Count > i)
			{
				hkhuntKillRecordDateItem.SetData(_list[i]);
			}
		}
	}
}
