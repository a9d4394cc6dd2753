/*
 * Guild list window with paged loading and name search. OnOpen resets the paging state and asks
 * for page 1. Dragging to the bottom asks for the next page, and SetData appends each page to list
 * before it hands the whole list to the wrap. OnReady then scrolls the wrap to the index saved
 * before the load.
 */
using System;
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;
using XLua;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildRankingWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKGuildRankWindow : HKUIWindowBase
{
	public List<HKUIGuildApplicationItemModel> list = new List<HKUIGuildApplicationItemModel>();

	public GameObject closeObj;

	public GameObject closeBGObj;

	public UIInput inputSearch;

	public UIButton btnSearch;

	public UIScrollView scrollView;

	/// <summary>
	/// Row index the wrap scrolls to once it is ready: 0 after a reset, or the last loaded row
	/// before a next-page request.
	/// </summary>
	private int m_wrapIndex;

	public AdvenceListContent m_wrap;

	public int currPageNum = 1;

	public int currPageCount;

	private int currType;

	private void Awake()
	{
		UIEventListener.Get(this.closeObj).onClick = (UIEventListener.VoidDelegate)Delegate.Combine(UIEventListener.Get(this.closeObj).onClick, new UIEventListener.VoidDelegate(this.OnCloseClick));
		UIEventListener.Get(this.closeBGObj).onClick = (UIEventListener.VoidDelegate)Delegate.Combine(UIEventListener.Get(this.closeBGObj).onClick, new UIEventListener.VoidDelegate(this.OnCloseClick));
		EventDelegate.Add(this.btnSearch.onClick, new EventDelegate.Callback(this.OnBtnClick));
		this.scrollView.onDragFinished = (UIScrollView.OnDragNotification)Delegate.Combine(this.scrollView.onDragFinished, new UIScrollView.OnDragNotification(this.OnDragFinished));
	}

	/// <summary>
	/// Runs when a drag ends: an offset of at most 1 on y means the bottom of the content has been
	/// reached. Another page is requested only while currPageNum is below currPageCount.
	/// </summary>
	private void OnDragFinished()
	{
		UIPanel panel = this.scrollView.panel;
		Bounds bounds = this.scrollView.bounds;
		Vector2 min = bounds.min;
		Bounds bounds2 = this.scrollView.bounds;
		Vector3 vector = panel.CalculateConstrainOffset(min, bounds2.min);
		if (vector.y <= 1f)
		{
			if (this.currPageNum >= this.currPageCount)
			{
				return;
			}
			this.m_wrapIndex = this.list.Count - 1;
			this.scrollView.UpdateScrollbars(true);
			HKRequestManager.getInstance().GuildGetList(this.currPageNum + 1);
		}
	}

	public override void OnOpen()
	{
		base.OnOpen();
		this.currPageCount = 0;
		this.currType = 0;
		this.list.Clear();
		this.m_wrapIndex = 0;
		this.currPageNum = 1;
		this.inputSearch.value = string.Empty;
		HKRequestManager.getInstance().GuildGetList(this.currPageNum);
	}

	private void OnBtnClick()
	{
		UIButton current = UIButton.current;
		if (current == this.btnSearch)
		{
			this.SearchGuldName();
		}
	}

	private void OnCloseClick(GameObject go)
	{
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildRankingWindow, true);
	}

	private void SearchGuldName()
	{
		string text = this.inputSearch.value.Trim();
		// Blank or whitespace-only input reloads page 1 of the normal list instead of searching.
		if (text.Length == 0)
		{
			HKRequestManager.getInstance().GuildGetList(1);
		}
		else
		{
			HKRequestManager.getInstance().GuildSearch(text);
		}
	}

	/// <summary>
	/// A different _type, or page 1, clears list and starts over. Otherwise a page at or below
	/// currPageNum is dropped: with page 2 loaded, a second page 2 is ignored and page 3 is
	/// appended.
	/// </summary>
	public void SetData(List<HKUIGuildApplicationItemModel> _list, int _type, int _pageSize, int _pageCount, int _currPageNum)
	{
		if (this.currType != _type)
		{
			this.m_wrapIndex = 0;
			this.list.Clear();
			this.currType = _type;
		}
		else if (_currPageNum == 1)
		{
			this.m_wrapIndex = 0;
			this.list.Clear();
		}
		else if (this.currPageNum >= _currPageNum)
		{
			return;
		}
		this.currPageNum = _currPageNum;
		this.currPageCount = _pageCount;
		this.list.AddRange(_list);
		this.m_wrap.setData(this.list.ConvertAll<object>((HKUIGuildApplicationItemModel l) => l));
		// The handler is attached only once, so repeated loads do not add more OnReady calls.
		if (this.m_wrap.onReady == null)
		{
			this.m_wrap.onReady = new AdvenceListContent.OnReadyDelegate(this.OnReady);
		}
	}

	private void OnReady()
	{
		this.m_wrap.index = this.m_wrapIndex;
		this.m_wrap.PanelInvalidate();
	}
}
