/*
 * An applicant row model and the row view that shows it in the reward management list. The view
 * turns clicks on its three place buttons into OnChangeReceiveNumClick with places 1, 2 or 3, and
 * the distribute button into OnFenpeiClick, leaving validation and requests to whoever subscribes.
 * SetData fills every label, SetState redraws only the place label, and ChangeSelect only the
 * highlight.
 */
using UnityEngine;
using System;

public class HKUIGuildBossRewardManageItemModel
{
    public int id;
    public int vipGrade;
    public int gongxian;
    public int job;
    public int place;
    public string MemberName;
    public int grade;
    public long fightNum;
    public DateTime applyTime;
    /// <summary>
    /// Assigned place among the top three; values below 1 show as unallocated.
    /// </summary>
    public int receiveNum;//分配
}

public class HKUIGuildBossRewardManageItem : MonoBehaviour
{
    public delegate void OnChangeReceiveNumDelegate(HKUIGuildBossRewardManageItem item, int receiveNum);
    public delegate void OnFenpeiDelegate(HKUIGuildBossRewardManageItem item);

    public UISprite spriteIcon;
    public UILabel labelName;
    public UILabel labelVIP;
    public UILabel labelGrade;
    public UILabel labelPlace;
    public UILabel labelGongxian;
    public UILabel labelFightingNum;
    public UILabel labelState;
    public UISprite spriteSelect;
    public UIButton btnFenpei;
    public UIButton btnChange1;
    public UIButton btnChange2;
    public UIButton btnChange3;
    public HKUIGuildBossRewardManageItemModel currModel;
    public OnChangeReceiveNumDelegate OnChangeReceiveNumClick;
    public OnFenpeiDelegate OnFenpeiClick;
    void Awake()
    {
        EventDelegate.Add(btnChange1.onClick, OnBtnClick);
        EventDelegate.Add(btnChange2.onClick, OnBtnClick);
        EventDelegate.Add(btnChange3.onClick, OnBtnClick);
        EventDelegate.Add(btnFenpei.onClick, OnBtnClick);
    }
    void OnBtnClick()
    {
        // All four buttons share this handler, and UIButton.current identifies which one fired.
        // The delegates are invoked directly, so a subscriber must be attached before the row
        // receives clicks.
        UIButton btn = UIButton.current;
        if (btn == btnChange1)
        {
            OnChangeReceiveNumClick(this, 1);
        }
        else if (btn == btnChange2)
        {
            OnChangeReceiveNumClick(this, 2);
        }
        else if (btn == btnChange3)
        {
            OnChangeReceiveNumClick(this, 3);
        }
        else if (btn == btnFenpei)
        {
            OnFenpeiClick(this);
        }
    }
    public void SetData(HKUIGuildBossRewardManageItemModel _model)
    {
        currModel = _model;
        SetButtonsState();
        var canClickFenpei = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsGuildBossRewardManager();
        // Only the reward manager gets the button's tween. Others can still click, and the window
        // then shows a message instead.
        btnFenpei.GetComponent<UIPlayTween>().enabled = canClickFenpei;
        SetState(_model);
        string iconStr = HKIconDefine.getHeadIconByOcc(currModel.job);
        HKIconManager.SetImage(spriteIcon, HKAtlasDefine.COMMON_ICON_N, iconStr, false);
        labelName.text = currModel.MemberName;
        labelGrade.text = currModel.grade.ToString();
        labelVIP.text = currModel.vipGrade.ToString();
        labelPlace.text = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetPlaceByType(currModel.place);
        labelGongxian.text = CommonTools.ItemValueFormat(currModel.gongxian);
        labelFightingNum.text = currModel.fightNum.ToString();
        ChangeSelect(false);
    }
    public void SetButtonsState()
    {
        
    }
    public void SetState(HKUIGuildBossRewardManageItemModel _model)
    {
        currModel = _model;
        // Places above HKGuildDefine.GuildBossRewardApplyNumTip also fall back to unallocated;
        // places 1 to 3 get their own wording.
        if (currModel.receiveNum < 1 || currModel.receiveNum > HKGuildDefine.GuildBossRewardApplyNumTip)
        {
             labelState.text = "[C7E9EF]Unallocated";
        }
        else if (currModel.receiveNum == 1)
        {
             labelState.text = "[99ADE5]1st position";
        }
        else if (currModel.receiveNum == 2)
        {
             labelState.text = "[99ADE5]2nd position";
        }
        else if (currModel.receiveNum == 3)
        {
             labelState.text = "[99ADE5]3rd position";
        }
    }
    public void ChangeSelect(bool isSelect)
    {
        // Deselecting uses a near-zero alpha rather than 0, so the sprite stays technically
        // visible but unseen.
        spriteSelect.alpha = isSelect ? 1 : 0.003921569f;
    }

}
