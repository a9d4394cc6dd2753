/*
 * Renders one mail row in a scrolling list: subject, a fixed sender, send date, a read or
 * attachment icon, a tip marker and a label with the days left. SetData fills everything from an
 * HKMailVo and runs again through RefreshData and through OnSetItemData when the list rebinds the
 * row. For the countdown it keeps Time.time in lastTime and a baseline of remaining seconds in
 * refTime, which SetValidity turns into whole days.
 */
using System;
using System.Text;
using UnityEngine;

public class HKMailItem:BaseListItem 
{
	public UILabel titleLabel;
	public UILabel senderLabel;
	public UILabel timeLabel;
	public UILabel timeLimitLabel;
	public UISprite readStateSp;
	public UISprite tipSp;
	public HKMailVo data;

	private double lastTime;
	private double refTime;

	public void SetData(HKMailVo _vo)
	{
		data=_vo;
		titleLabel.text = string.Format("[{0}]Subject:[{1}]{2}[-][-]",HKFontColorDefine.H_99ADE5,HKFontColorDefine.H_C7E9EF,this.data.title);
        senderLabel.text = string.Format("[{0}]From:[{1}]【System Manager】[-][-]",HKFontColorDefine.H_99ADE5,HKFontColorDefine.H_D53448);
        timeLabel.text = string.Format("[{0}]{1}[-]",HKFontColorDefine.H_99ADE5,data.Date.ToString("yyyy/MM/dd  HH:mm:ss"));

        if(this.data.hasFujian)
        {
            // A mail with an attachment picks its icon by whether the reward was taken, not by
            // whether it was read.
            this.readStateSp.spriteName = this.data.isGetReward ? HKIconDefine.chat_main_open : HKIconDefine.chat_main_fujian;
            
        }
        else
        {
            this.readStateSp.spriteName = this.data.isRead ? HKIconDefine.chat_main_open : HKIconDefine.chat_main_close;
        }

        this.CheckTip();

        if(data.countTime<=0)
        {
            timeLimitLabel.text = string.Empty;
        }
        else
        {
            lastTime=Time.time;
		    // Traced example: countTime 259200, time_ticks 40 and Time.time 100 give refTime
		    // 259140 seconds.
		    refTime=data.countTime-(Time.time-data.time_ticks);
		    SetValidity();
        }
	}

    private void CheckTip()
    {
        // The tip shows while the mail is unread or its reward is unclaimed, and hides only when
        // both flags are true.
        tipSp.enabled = !this.data.isRead || !this.data.isGetReward;
    }
	
	/// <summary>
	/// 领取奖励或读取后刷新数据
	/// </summary>
	public void RefreshData()
	{
		SetData(data);
	}

	#region 通用ListBaseItem逻辑
    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);
		SetData(obj as HKMailVo);
    }

	private void OnClick()
	{
		if(onItemClick!=null)
		{
			onItemClick(this);
		}
	}
	#endregion

	public void SetValidity()
    {
        // _cur is the seconds since SetData ran. The result is cut to whole seconds, and
        // TimeSpan.Days then drops the rest, so 259140 s (2 d 23:59) shows as 2 days.
        double _cur = Time.time - lastTime;
        int _end = (int)(refTime - _cur);

        StringBuilder _strB = new StringBuilder();
        var _spanTime = new TimeSpan(0, 0, _end);

        timeLimitLabel.text =string.Format("(Expire in {0} days)", _spanTime.Days);
    }
}
