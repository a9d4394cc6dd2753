/*
 * A modal mailbox window lists the mails held by the chat data manager in a scroll list and shows
 * the details of one selected mail in a separate panel. Clicking a row moves the selection sprite
 * onto it and requests that mail's details. The detail-back event fills and shows the panel and
 * copies the read flag into the row. Delete and new-mail events hide the panel and rebuild the
 * list through Realign, which also runs on open. Reward events refresh the panel and every row.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;
using System;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MailWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKMailWindow : HKUIWindowBase
{

	public UIButton closeBtn;

	public GameObject maskbg;
	public UILabel mailCountLabel;

	public AdvenceListContent scrollContent;
	public UISprite selectSp;

	public UIButton getBtn;
	public UIButton deleteBtn;

	public HKSingleEmailItem mailInfo;

	List<HKMailVo> dataList;

	public HKMailItem currItem;

	private void Awake()
	{
		// All three buttons share OnBtnClick, which tells them apart through UIButton.current.
		EventDelegate.Add(getBtn.onClick,OnBtnClick);
		EventDelegate.Add(deleteBtn.onClick,OnBtnClick);
		EventDelegate.Add(closeBtn.onClick,OnBtnClick);

		scrollContent.onItemClick = OnBaseItemClick;
        scrollContent.onReady = OnReady;

		mailInfo.gameObject.SetActive(false);

		UIEventListener.Get(maskbg.gameObject).onClick=delegate(GameObject o) {
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MailWindow);
		};
	}

	protected override void RegisterEvent()
	{
		base.RegisterEvent();

		// Updates and shows the detail panel, then syncs the read flag into the selected row, but only if
		// that row is still the same mail.
		OnEvent(HKDispatcherEventDefine.Global_Mail_Detail_Info_Back_Event, delegate(object obj) {
			HKMailVo _vo = obj as HKMailVo;
			if(_vo==null)
			{
				return;
			}
			
			mailInfo.SetData(_vo);
			mailInfo.gameObject.SetActive(true);
			
			if(currItem!=null)
			{
				if(currItem.data.mail_id==_vo.mail_id)
				{
					currItem.data.isRead=_vo.isRead;
					currItem.SetData(currItem.data);
				}
			}
		});
		// When the panel is showing, it re-renders from its own data and the selected mail's
		// details are requested again. Then every row re-reads its data.
		OnEvent(HKDispatcherEventDefine.Global_Mail_Get_Reward_Back_Event, delegate(object obj) {
			if(currItem!=null && mailInfo.gameObject.activeSelf)
			{
				mailInfo.SetData(mailInfo.voData);
                OnItemClick(currItem, true);
			}
			
			List<BaseListItem> list = scrollContent.getItemList();
			for (int i = 0; i < list.Count; i++)
			{
				(list[i] as HKMailItem).RefreshData();
			}
		});
		OnEvent(HKDispatcherEventDefine.Global_Mail_Delete_Back_Event, delegate(object obj) {
			this.mailInfo.gameObject.SetActive(false);
			this.Realign();
		});
        OnEvent(HKDispatcherEventDefine.Global_Mail_New_Event, delegate(object obj) {
			this.mailInfo.gameObject.SetActive(false);
			this.Realign();
		});
	}

	public override void OnOpen()
	{
		base.OnOpen();
		Realign();
	}

	public override void OnClose()
	{
		base.OnClose();
		this.mailInfo.gameObject.SetActive(false);
	}

	public void Realign()
	{
		// The list is fetched from the manager on each call, so each rebuild shows the manager's
		// current mails.
		dataList = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().mailData.MailList;
		
		this.mailCountLabel.text = string.Format("[{0}]Mails:[{1}]{2}[-][-]",HKFontColorDefine.H_99ADE5,HKFontColorDefine.H_C7E9EF,this.dataList.Count);
		
		// Above 50 mails a warning is sent, but the list is still shown in full.
		if(this.dataList.Count>50)
		{
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Too many mails, please clear your mailbox");
		}
		
		// The selection sprite is hidden because the rows are rebound and may have moved.
		this.selectSp.enabled=false;
 
		// The mails are copied into a List<object> because setData takes objects.
		List<object> _list = new List<object>();
		int i=0;
		for (i = 0; i < dataList.Count; i++)
		{
			_list.Add(dataList[i]);
		}
		
		this.scrollContent.setData(_list);
	}

	private void OnBtnClick()
	{
		UIButton _btn=UIButton.current;
		if(_btn==this.getBtn)
		{
			HKAudioCommon.playOk();
			HKRequestManager.getInstance().ReadAllEmail();
		}
		else if(_btn==this.deleteBtn)
		{
			HKRequestManager.getInstance().ClearAllEmail();
		}
		else if(_btn==closeBtn)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MailWindow);
		}
	}

	private void OnBaseItemClick(BaseListItem _baseItem)
	{
		HKAudio.Play("Sound_UI_Button_Commond", 1f);
		
		HKMailItem _item=_baseItem as HKMailItem;
		OnItemClick(_item);
	}

	private void OnItemClick(HKMailItem _item,bool _mouseClick=true)
	{
		currItem=_item;

		// The selection sprite is placed by copying the row's local position.
		this.selectSp.transform.localPosition = currItem.transform.localPosition;
		this.selectSp.enabled=true;

		// The reply comes back through Global_Mail_Detail_Info_Back_Event, which shows the panel
		// and updates this row.
		HKRequestManager.getInstance().reqEmailDetailInfo(currItem.data.mail_id);
	}
	
	private void OnReady()
	{
	}
}
