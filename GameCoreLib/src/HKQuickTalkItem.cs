/*
 * Shows one quick-talk message and passes both edit-button clicks and clicks on the item itself to
 * callbacks set by the owner, handing over this item. If a callback is not set, the click is
 * ignored.
 */
using UnityEngine;

public class HKQuickTalkItem : MonoBehaviour 
{
	public UILabel msgLabel;
	public UIButton editBtn;

	public OnItemClickDelegate onItemClick;
	public OnItemEditDelegate onItemEdit;
	public HKQuickTalkVo voData;

	void Awake () 
	{
		EventDelegate.Add(editBtn.onClick,OnEdit);
	}

	public void SetData(HKQuickTalkVo _vo)
	{
		voData=_vo;

		msgLabel.text=voData.msg;
	}

	private void OnEdit()
	{
		if(onItemEdit!=null)
		{
			onItemEdit(this);
		}
	}
	
	/// <summary>
	/// Awake does not wire this handler, unlike OnEdit, so it runs only when a click message
	/// reaches this object.
	/// </summary>
	private void OnClick()
	{
		if(onItemClick!=null)
		{
			onItemClick(this);
		}
	}
	
	public delegate void OnItemClickDelegate(HKQuickTalkItem _item);
    public delegate void OnItemEditDelegate(HKQuickTalkItem _item);
}
