/*
 * Shows the current guild's header (icon, name, level, id and experience) above a pooled list of
 * member rows, and sends the window's buttons and row events to dialogs, other windows and server
 * requests. Header and button state are read from the HKGuildNetData singleton each time OpenWin
 * or ShowMessForOnEnable runs. OpenWin also requests the member list, but rows are built only when
 * SetData is given a list. OnRemoveClickBack, OnChangePlaceBack and OnChangeListPlaceBack patch
 * active rows in place by member id. The selected row and the row tween are tracked in currItem,
 * currPlayTween and doubleClick; OnItemClick advances them and ResetPlayTween clears them.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildDetailsWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIGuildDetailsWindow : HKUIWindowBase
{
	/// <summary>
	/// Pool of row components indexed by position; rows are reused and hidden but never destroyed,
	/// so its length is the largest list shown so far.
	/// </summary>
	private List<HKUIGuildDetailItem> itemList = new List<HKUIGuildDetailItem>();
	/// <summary>
	/// Holds the same list object as guildItemModelList after SetData, so removing from one removes
	/// from the other and from the caller's list.
	/// </summary>
	private List<GuildManageItemModel> modelList = new List<GuildManageItemModel>();

	public UIButton btnClose;
	public GameObject closeObj;
	public UISprite spriteIcon;
	public UILabel labelName;
	public UILabel labelId;
	public UILabel labelNum;
	public UILabel labelOnlineNum;
	public UILabel labelGrade;
	public UILabel labelGuildExp;
	public UISlider sliderGuildExpProgress;
	public UIButton btnList;
	public UIButton btnLog;
	public UIButton btnApplyList;
	public UIButton extiGuild;
	public UILabel btnExitLabel;
	public UIButton btnTop;

	public UITable table;
	public UISlider m_slider;
	public GameObject itemPrefab;

	/// <summary>
	/// Row currently highlighted, or null; clicking the same row again clears it.
	/// </summary>
	private HKUIGuildDetailItem currItem;
	public HKGuildChangePlaceTips guildChangeTipsObj;
	/// <summary>
	/// Tween of the last clicked row; doubleClick flips each time that same row is clicked again.
	/// </summary>
	private UIPlayTween currPlayTween;
	private bool doubleClick;
	/// <summary>
	/// Passed whole to the change-place tips so they can see every member, not only the chosen one.
	/// </summary>
	private List<GuildManageItemModel> guildItemModelList = new List<GuildManageItemModel>();

    private void Start()
    {
        // All listeners are attached once here; OpenWin only refreshes data and can run many
        // times.
        UIEventListener.Get(closeObj).onClick += CloseWin;

		// The six buttons share one handler, which tells them apart through UIButton.current.
		EventDelegate.Add(extiGuild.onClick, OnBtnClick);
		EventDelegate.Add(btnTop.onClick, OnBtnClick);
		EventDelegate.Add(btnClose.onClick, OnBtnClick);
		EventDelegate.Add(btnList.onClick, OnBtnClick);
		EventDelegate.Add(btnLog.onClick, OnBtnClick);
		EventDelegate.Add(btnApplyList.onClick, OnBtnClick);

        UIEventListener.Get(spriteIcon.gameObject).onClick += OnObjClick;

		ShowMessForOnEnable();
    }

    public override void OnOpen()
    {
		base.OnOpen();
        OpenWin();
    }

    /// <summary>
    /// 打开界面 刷新
    /// </summary>
    public void OpenWin()
    {
     	// Passing false hides the last row tween target, restores its 0.5 second durations and
     	// forgets it, so a reopened window starts with no pending tween.
     	ResetPlayTween(false);

		//管理者 收到信息 申请列表 显示
		btnApplyList.gameObject.SetActive(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsManagerForRecruit(false));
		// Only sends the request; the rows stay as they were until SetData is called with a list.
		HKRequestManager.getInstance().GuildGetMemberList();

		ShowMessForOnEnable();
		ShowBtnState();
		guildChangeTipsObj.gameObject.SetActive(false);

		ChangeRedTips();
	}

	public void Reset()
    {
		// Deselect and snap the tween back first, then OpenWin clears the tween state.
		if (null != currItem)
        {
			currItem.ChangeSelect(false);
			currItem = null;
			ResetPlayTween(true);
		}
		OpenWin();
	}

    public override void OnClose()
    {
		base.OnClose();
		currItem = null;
		// Passing true snaps the tween back at once with zero duration, unless the row was clicked
		// twice.
		ResetPlayTween(true);
	}

	public void ResetPlayTween(bool isOnDisable)
    {
		//页面关闭恢复
		if (isOnDisable)
        {
			//双击跳过
			if (currPlayTween != null && !doubleClick)
			{
				// Zero duration makes ResetToBeginning jump straight to the start values without
				// animating.
				currPlayTween.tweenTarget.GetComponent<TweenScale>().duration = 0;
				currPlayTween.tweenTarget.GetComponent<TweenScale>().ResetToBeginning();
				currPlayTween.tweenTarget.GetComponent<TweenColor>().duration = 0;
				currPlayTween.tweenTarget.GetComponent<TweenColor>().ResetToBeginning();
			}
		}
		else
		{
			if (currPlayTween != null)
			{
				currPlayTween.tweenTarget.SetActive(false);
				// Durations are restored here because the close path above set them to zero.
				currPlayTween.tweenTarget.GetComponent<TweenScale>().duration = 0.5f;
				currPlayTween.tweenTarget.GetComponent<TweenColor>().duration = 0.5f;
				currPlayTween = null;
				doubleClick = false;
			}
		}
	}

	public void SetGuildExp()
	{
		labelGrade.text = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade.ToString();

		int currExp = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().currExp;
		var next_level_exp = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().CurrTableGuildUp.next_level_exp;

		labelGuildExp.text = $"{currExp}/{next_level_exp}";
		// The cast keeps the division in float; with integers 250/1000 would give 0, while here
		// the label reads "250/1000" and the slider gets 0.25.
		sliderGuildExpProgress.value = (float)currExp / next_level_exp;
	}

    /// <summary>
    /// 显示功能按钮状态
    /// </summary>
    private void ShowBtnState()
    {
		int place = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().place;
		var compoent = spriteIcon.GetComponent<BoxCollider2D>();
		// Clicking the icon opens the icon picker only while this collider is enabled.
		compoent.enabled = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsChangeGuildIcon();
		// Place 0 gets "Disband", any other place gets "Quit", matching the dialog chosen in
		// OnBtnClick.
		CommonTools.SetBtnText(btnExitLabel, HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().place != 0 ? "Quit" : "Disband", "    ");
	}

	/// <summary>
	/// 按钮点击
	/// </summary>
	private void OnBtnClick()
    {
		UIButton curButton = UIButton.current;

		if (curButton == extiGuild)
		{
			// Place 0 leads to dissolving the guild; any other place leads to leaving it.
			if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().place == 0)
				HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(callback, "Do you want to disband your guild", null, "Cancel", "Confirm", NGUIText.Alignment.Center, false, true, true);
			else
				HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(callbackExit, "Do you want to quit guild", null, "Cancel", "Confirm", NGUIText.Alignment.Center, false, true, true);
		}
		else if (curButton == btnClose)
		{
			CloseWin(null);
		}
		else if (curButton == btnTop)
		{
			// Puts the list scrollbar back to 0, the same value SetData sets after a rebuild.
			m_slider.value = 0;
		}
		else if (curButton == btnApplyList)
		{
			//只有管理者才能管理会员
			if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsManagerForRecruit(false))
				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildApplyListWindow);
		}
		else if (curButton == btnLog)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildLogWindow);
		}
		else if (curButton == btnList)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildRankingWindow);
		}
	}

	private void CloseWin(GameObject go)
    {
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildDetailsWindow);
	}

	private void OnObjClick(GameObject go)
    {
		if (go == spriteIcon.gameObject)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildChangeIconTip);
		}
	}

	private static void callback(bool isYes, object param)
	{
		// Only a confirmed answer sends the request; cancelling does nothing.
		if (isYes)
		{
			HKRequestManager.getInstance().GuildDissolution();
		}
	}

	private static void callbackExit(bool isYes, object param)
	{
		if (isYes)
		{
			HKRequestManager.getInstance().GuildExit();
		}
	}

	//显示公会信息
	public void ShowMessForOnEnable()
    {
		HKIconManager.SetImage(spriteIcon, HKAtlasDefine.COMMON_ICON_N, HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetCurrGuildIcon());
		labelName.text = $"[B5C9E5]{HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildName}[-]     [00F6FF]Lv.{HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade}[-]";
		labelId.text = $"ID : {HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildId}";
		SetGuildExp();
	}

	/// <summary>
	/// 设置数据
	/// </summary>
	/// <param name="_list"></param>
	public void SetData(List<GuildManageItemModel> _list)
	{
		modelList = _list;

		//当前在线人数
		int onLineNum = 0;

		guildItemModelList = _list;

		//设置数量-改为预制体管理
		for (int i = 0, max = _list.Count; i < max; i++)
		{
			HKUIGuildDetailItem mineStrengthenItem;

			if (itemList.Count > i)
			{
				mineStrengthenItem = itemList[i];
			}
			else
			{
				GameObject obj = GameObject.Instantiate(itemPrefab);
				mineStrengthenItem = obj.GetComponent<HKUIGuildDetailItem>();
				mineStrengthenItem.transform.parent = table.transform;
				mineStrengthenItem.transform.localPosition = Vector3.zero;
				mineStrengthenItem.transform.localScale = Vector3.one;
				//事件监听绑定
				mineStrengthenItem.OnRemoveClick += OnRemoveClick;
				mineStrengthenItem.OnShowDetailClick += OnShowDetailClick;
				mineStrengthenItem.OnChangePlaceClick += OnChangePlaceClick;
				mineStrengthenItem.OnAddFriendClick += OnAddFriendClick;
				mineStrengthenItem.OnTalkClick += OnTalkClick;
				mineStrengthenItem.OnTanheClick += OnTanheClick;
				//事件监听绑定
				UIEventListener.Get(obj).onClick += OnItemClick;
				itemList.Add(mineStrengthenItem);
			}
			mineStrengthenItem.gameObject.SetActive(true);
			// Naming rows by index keeps their positions in list order when the table repositions
			// them.
			mineStrengthenItem.name = i.ToString();
			mineStrengthenItem.SetData(_list[i]);

			//当前在线人数
			if (_list[i].isOnline)
				onLineNum++;
		}

		//处理一下多余的情况
		if (itemList.Count > _list.Count)
		{
			for (int i = _list.Count, max = itemList.Count; i < max; i++)
			{
				itemList[i].gameObject.SetActive(false);
			}
		}

		table.Reposition();
		m_slider.value = 0;

		ShowNum();
	}

	//现实人数
	public void ShowNum()
    {
		//显示人数
		int guildMaxCount = DataBaseManager<HKGuildUpManager, table_guild_up>.GetInstance().GetGuildUp(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade).max_member_number;
		// The maximum comes from the guild-up table row for the current grade; 12 members at a cap
		// of 30 reads "12/30".
		labelNum.text = $"{modelList.Count}/{guildMaxCount}";

        //显示在线人数
        labelOnlineNum.text = $"{modelList.Where(l => l.isOnline).Count()}People";
    }

	private void OnItemClick(GameObject go)
	{
		// The clicked object is the row's root, which carries both the row component and its
		// UIPlayTween.
		HKUIGuildDetailItem item = go.GetComponent<HKUIGuildDetailItem>();
		if (currItem != null)
		{
			currItem.ChangeSelect(false);
		}

		// Rows are compared by member id, so a second click on the selected row deselects it.
		if (currItem == null || currItem.currModel.id != item.currModel.id)
		{
			currItem = item;
			currItem.ChangeSelect(true);
		}
		else
		{
			currItem = null;
		}
        #region 播放NGUI动效
        //标题播放动画  NGUI动效
        //如果是第一次点击 肯定不相等
        UIPlayTween tempTween = go.GetComponent<UIPlayTween>();
        // The first click only records the tween without playing it.
        if (currPlayTween == null)
		{
			//不播放 记录
			doubleClick = false;
			currPlayTween = tempTween;
		}
		else
		{
			//相同
			if (currPlayTween == tempTween)
			{
				//双击 播放
				doubleClick = !doubleClick;
			}
			else
			{
				//上次点击没有播放过
				if (!doubleClick)
				{
					//播放关闭
					currPlayTween.Play(false);
				}
				//重置状态
				doubleClick = false;
			}
			currPlayTween = tempTween;
		}
        #endregion
    }

	//禁用所有数据
	public void CloseResetList()
    {
		// Hides every active row but keeps the pool, so SetData can reuse them.
		if (itemList.Count == 0)
		{
			return;
		}
		for (int i = 0, max = itemList.Count; i < max; i++)
		{
			var item = itemList[i];
			if (item.gameObject.activeInHierarchy)
			{
				item.gameObject.SetActive(false);
			}
		}
	}

	//公会图标改变
	public void ChangeGuildIcon()
	{
		HKIconManager.SetImage(spriteIcon, HKAtlasDefine.COMMON_ICON_N, HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetCurrGuildIcon());
	}

	#region 删除
	void OnRemoveClick(GuildManageItemModel _model)
    {
		// The dialog only opens when the guild data allows removing this member at their place.
		if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsGuildRemoveMember(_model.id, _model.place))
		{
			//显示玩家名字
			HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(callbackRemove, string.Format("Expel {0} from guild", _model.MemberName), _model.id, "Cancel", "Confirm", NGUIText.Alignment.Center, false, true, true);
		}
	}
	#endregion

	void OnShowDetailClick(int heroId)
	{
		HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Function unavailable", 0);
	}

	private static void callbackRemove(bool isYes, object param)
	{
		if (isYes)
		{
			// The member id was handed to the dialog as its param and is unboxed back to int here.
			HKRequestManager.getInstance().GuildRemoveMember((int)param);
			HKDebug.LogBlue("踢人 会员id为：" + (int)param,"HKDEBUG");
		}
	}

	void OnChangePlaceClick(GuildManageItemModel _model)
	{
		guildChangeTipsObj.SetData(guildItemModelList, _model);
	}

	void OnAddFriendClick(GuildManageItemModel _model)
    {
		HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Function unavailable", 0);
	}

	void OnTalkClick(GuildManageItemModel _model)
    {
		HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Function unavailable", 0);
	}

	void OnTanheClick(GuildManageItemModel _model)
    {
		HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Function unavailable", 0);
	}

	/// <summary>
	/// 踢出会员成功回调
	/// </summary>
	/// <param name="_id"></param>
	public void OnRemoveClickBack(int _id)
    {
		HKUIGuildDetailItem tempItem;
		GuildManageItemModel tempModel = null;
		// Only active rows are searched and the first match is hidden; with no match tempModel
		// stays null, nothing is removed and only the counts are refreshed.
		for (int i = 0, max = itemList.Count; i < max; i++)
		{
			tempItem = itemList[i];
			//未激活直接跳过
			if (!tempItem.gameObject.activeInHierarchy)
				continue;
			//判断是否有此ID
			if (tempItem.currModel.id == _id)
			{
				tempModel = tempItem.currModel;
				tempItem.gameObject.SetActive(false);
				break;
			}
		}
		// Repositioning closes the gap left by the hidden row before the counts are redrawn.
		table.Reposition();
		modelList.Remove(tempModel);
		ShowNum();
	}

	/// <summary>
	/// 任命
	/// </summary>
	public void OnChangePlaceBack(int _heroId, int _place)
    {
		HKUIGuildDetailItem tempItem;
		// Every active row with that id is updated; the loop does not stop at the first match.
		for (int i = 0, max = itemList.Count; i < max; i++)
		{
			tempItem = itemList[i];
			//未激活直接跳过
			if (!tempItem.gameObject.activeInHierarchy)
				continue;
			//判断是否有此ID
			if (tempItem.currModel.id == _heroId)
			{
				tempItem.currModel.place = _place;
				tempItem.SetData(tempItem.currModel);
			}
		}
		//是否选中
		if (null != currItem)
        {
			currItem.ChangeSelect(true);
		}
	}

	public void OnChangeListPlaceBack(int _heroId, int _place)
	{
		HKUIGuildDetailItem tempItem;
		for (int i = 0, max = itemList.Count; i < max; i++)
		{
			tempItem = itemList[i];
			//未激活直接跳过
			if (!tempItem.gameObject.activeInHierarchy)
				continue;
			//判断是否有此ID
			if (tempItem.currModel.id == _heroId)
			{
				// The changed member gets new data; every other active row only has its buttons
				// refreshed.
				tempItem.currModel.place = _place;
				tempItem.SetData(tempItem.currModel);
			}
			else
			{
				//激活按钮
				tempItem.SetButtonsState();
			}
		}
	}

	#region Event
	/// <summary>
	/// 小红点
	/// </summary>
	public void ChangeRedTips()
	{
		// For members who cannot recruit, the badge is left as it was.
		if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsManagerForRecruit(false))
		{
			//红点处理
			btnApplyList.GetComponent<HKUIButton>().IsShowTips = HKSingletonMonoBehaviour<HKGuildRedManager>.GetInstance().GuildCheckApplyTips();
		}
	}
	#endregion
}
