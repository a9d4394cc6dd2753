/*
 * Modal window that asks for the guild log on opening and renders a date-keyed dictionary of log
 * entries, one pooled row per key. SetData sorts the keys in descending order and reuses rows from
 * itemList, instantiating more from itemPrefab under the table when needed. It then hides leftover
 * rows, repositions the table and sets the slider to 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameCoreLib;
using static HKUIDefine;
using UnityEngine;

[HKUITypeDefine(WindowType = WindowType.GuildLogWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKGuildLogWindow : HKUIWindowBase
{
	public UIButton btnClose;

	public GameObject closeObj;

	public GameObject itemPrefab;

	public UITable table;

	public UISlider m_slider;

	public UILabel Label_NoLog;

	/// <summary>
	/// Pool of rows kept across SetData calls; row i shows the i-th sorted key, and rows past the
	/// current key count stay inactive.
	/// </summary>
	private List<HKUIGuildLogItem> itemList = new List<HKUIGuildLogItem>();

	private void Start()
	{
		UIEventListener.Get(btnClose.gameObject).onClick += CloseWin;
		UIEventListener.Get(closeObj).onClick += CloseWin;
	}

	private void CloseWin(GameObject go)
	{
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(WindowType.GuildLogWindow);
	}

	public override void OnOpen()
	{
		base.OnOpen();
		HKRequestManager.getInstance().GuildGetLog();
	}

	public void ShowState(bool b)
	{
		table.gameObject.SetActive(b);
		Label_NoLog.gameObject.SetActive(!b);
	}

	public void SetData(Dictionary<string, List<HKUIGuildLogItemModel>> dic)
	{
		// An empty dictionary shows the no-log label instead of the table; the loop then adds
		// nothing and every pooled row is hidden.
		ShowState(dic.Count > 0);
		if (dic.Count > 0)
		{
			// Keys are ordered descending as strings by the default comparer: "10" comes before
			// "09", but "9" would come before "10". Rebuilding a Dictionary relies on it
			// enumerating in insertion order.
			dic = (from l in dic.OrderByDescending((KeyValuePair<string, List<HKUIGuildLogItemModel>> l) => l.Key)
				select l).ToDictionary((KeyValuePair<string, List<HKUIGuildLogItemModel>> l) => l.Key, (KeyValuePair<string, List<HKUIGuildLogItemModel>> l) => l.Value);
		}
		int num = 0;
		foreach (KeyValuePair<string, List<HKUIGuildLogItemModel>> item in dic)
		{
			HKUIGuildLogItem hKUIGuildLogItem;
			if (itemList.Count > num)
			{
				hKUIGuildLogItem = itemList[num];
			}
			else
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(itemPrefab);
				hKUIGuildLogItem = gameObject.GetComponent<HKUIGuildLogItem>();
				// Assigning parent keeps the world position, so local position and scale are reset
				// to place the row at the table's origin with unit scale.
				hKUIGuildLogItem.transform.parent = table.transform;
				hKUIGuildLogItem.transform.localPosition = Vector3.zero;
				hKUIGuildLogItem.transform.localScale = Vector3.one;
				itemList.Add(hKUIGuildLogItem);
			}
			hKUIGuildLogItem.gameObject.SetActive(true);
			hKUIGuildLogItem.name = num.ToString();
			hKUIGuildLogItem.SetData(item.Key, item.Value);
			num++;
		}
		// Extra rows are deactivated, not destroyed: with 5 pooled rows and 3 keys, rows 3 and 4
		// are hidden.
		if (itemList.Count > dic.Count)
		{
			int i = dic.Count;
			for (int count = itemList.Count; i < count; i++)
			{
				itemList[i].gameObject.SetActive(false);
			}
		}
		// Reposition runs after every row is filled or hidden, so layout uses the final content.
		table.Reposition();
		m_slider.value = 0f;
	}
}
