/*
 * Defines a plain member data class and the row view for one guild member. SetData stores a
 * GuildManageItemModel and fills every part of the row in turn: button visibility and layout, head
 * icon, labels, selection highlight, online text and label colours. Each button click is forwarded
 * through its own delegate with the stored model, or just its id for the detail button. Awake
 * builds the label and button lists, so it has to run before SetData.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A simple data holder. The row below reads GuildManageItemModel instead.
/// </summary>
public class HKUIGuildDeatilItemModel
{
    public int id;
    public int vipGrade;
    public int gongxian;
    public int job;
    public int place;
    public string MemberName;
    public int grade;
    public int fightNum;
    public int juewei;
}

public class HKUIGuildDetailItem : MonoBehaviour
{
    public UISprite spriteIcon;
    public UILabel labelName;
    public UILabel labelVIP;
    public UILabel labelGrade;
    public UILabel labelPlace;
    public UILabel labelJuewei;
    public UILabel labelGongxian;
    public UILabel labelFightingNum;
    public UILabel labelOnLine;

    public UISprite spriteSelect;
    public UIButton btnShowDetail;
    public UIButton btnRemove;
    public UIButton btnChangePlace;
    public UIButton btnAddFriends;
    public UIButton btnTalk;
    public UIButton btnTanhe;

    /// <summary>
    /// Set by SetData and read by every click handler.
    /// </summary>
    [HideInInspector]
    public GuildManageItemModel currModel;

    /// <summary>
    /// The owner assigns these callbacks. Each one receives the current row's model, except the
    /// detail callback, which gets only the member id.
    /// </summary>
    public delegate void OnRemoveClickDelegate(GuildManageItemModel model);
    public OnRemoveClickDelegate OnRemoveClick;
    public delegate void OnShowDetailClickDelegate(int heroId);
    public OnShowDetailClickDelegate OnShowDetailClick;
    public delegate void OnChangePlaceDelegate(GuildManageItemModel model);
    public OnChangePlaceDelegate OnChangePlaceClick;
    public delegate void OnAddFriendDelegate(GuildManageItemModel model);
    public OnAddFriendDelegate OnAddFriendClick;
    public delegate void OnTalkDelegate(GuildManageItemModel model);
    public OnTalkDelegate OnTalkClick;
    public delegate void OnTanheDelegate(GuildManageItemModel model);
    public OnTanheDelegate OnTanheClick;

    /// <summary>
    /// The order in which visible buttons are placed from right to left by SetButtonsState.
    /// </summary>
    List<UIButton> buttonsShowOrder = new List<UIButton>();


    /// <summary>
    /// The labels that Setlabels recolours. labelOnLine is not in this list because it carries its
    /// own colour markup.
    /// </summary>
    List<UILabel> labels = new List<UILabel>();
    void Awake()
    {
        labels.Add(labelName);
        labels.Add(labelVIP);
        labels.Add(labelGrade);
        labels.Add(labelPlace);
        labels.Add(labelJuewei);
        labels.Add(labelGongxian);
        labels.Add(labelFightingNum);

        buttonsShowOrder.Add(this.btnTanhe);
        buttonsShowOrder.Add(this.btnTalk);
        buttonsShowOrder.Add(this.btnAddFriends);
        buttonsShowOrder.Add(this.btnChangePlace);
        buttonsShowOrder.Add(this.btnShowDetail);
        buttonsShowOrder.Add(this.btnRemove);

        for (int i = 0; i < buttonsShowOrder.Count; i++)
        {
            // All six buttons share one handler, which uses UIButton.current to tell them apart.
            EventDelegate.Add(buttonsShowOrder[i].onClick, OnBtnClick);
        }
    }

    void OnBtnClick()
    {
        UIButton it = UIButton.current;
        if (it == this.btnRemove)
        {
            this.OnRemoveClick.Invoke(currModel);
        }
        else if (it == this.btnShowDetail)
        {
            this.OnShowDetailClick.Invoke(currModel.id);
        }
        else if (it == this.btnChangePlace)
        {
            OnChangePlaceClick.Invoke(currModel);
        }
        else if (it == this.btnAddFriends)
        {
            OnAddFriendClick.Invoke(currModel);
        }
        else if (it == this.btnTalk)
        {
            OnTalkClick.Invoke(currModel);
        }
        else if (it == this.btnTanhe)
        {
            OnTanheClick.Invoke(currModel);
        }
    }

    public void SetData(GuildManageItemModel _model)
    {
        this.currModel = _model;
        // The button layout is set first because it depends only on currModel and the permission
        // checks.
        SetButtonsState();
        string itemicon = HKIconDefine.getHeadIconByOcc(this.currModel.job);
        HKIconManager.SetImage(this.spriteIcon, HKAtlasDefine.COMMON_ICON_N, itemicon, false);
        // The head icon is drawn black when the member is offline.
        CommonTools.SetSpriteBlack(this.spriteIcon, !_model.isOnline);
        this.labelName.text = this.currModel.MemberName;
        this.labelGrade.text = this.currModel.grade.ToString();
        this.labelVIP.text = this.currModel.vipGrade.ToString();
        this.labelPlace.text = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetPlaceByType(this.currModel.place);
        this.labelJuewei.text = DataBaseManager<HKJueweiNewManager, table_juewei_new>.GetInstance().GetJueweiNameByLevel(this.currModel.jueweiLevel);
        this.labelGongxian.text = CommonTools.ItemValueFormat(this.currModel.gongxian);
        this.labelFightingNum.text = this.currModel.fightNum.ToString();
        // Filling a row always clears its selection highlight.
        this.ChangeSelect(false);
        SetOnLineState();
        Setlabels();
    }

    public void SetButtonsState()
    {
        // Remove and change-place are shown only when the guild data allows that action on this
        // member and place.
        this.btnRemove.gameObject.SetActive(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsGuildRemoveMember(currModel.id, currModel.place, false));
        this.btnChangePlace.gameObject.SetActive(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsGuildChangePlace(currModel.id, currModel.place, false));
        bool isFriend = false;
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id == currModel.id)
        {
            isFriend = false;
        }
        else
        {
            isFriend = !HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().Exist_Friend(currModel.id);
        }

        // Visible buttons are placed from x=331 leftward, each moved by its sprite width plus an
        // 18 gap, and hidden buttons take no space. For example, a first button 60 wide sits at
        // 331 and the next at 253. The y position is kept.
        float posX = 331;
        for (int i = 0; i < buttonsShowOrder.Count; i++)
        {
            if (this.buttonsShowOrder[i].gameObject.activeSelf)
            {
                this.buttonsShowOrder[i].transform.localPosition = new Vector3(posX, this.buttonsShowOrder[i].transform.localPosition.y, 0);
                posX -= (this.buttonsShowOrder[i].GetComponent<UISprite>().width + 18);
            }
        }
    }

    public void ChangeSelect(bool isSelect)
    {
        // When unselected, the highlight alpha is near zero rather than 1.
        this.spriteSelect.alpha = isSelect ? 1 : 0.003921569f;
    }

    public void SetOnLineState()
    {
        bool _state = currModel.isOnline;
        // Uses NGUI colour markup of the form [RRGGBB]text[-]. An offline member gets an empty
        // string inside the tag, and an online member gets "Online".
        string color = !_state ? "878A91" : "5BBB8C";
        this.labelOnLine.text = string.Format("[{0}]{1}[-]", color, !_state ? string.Empty : "Online");
    }

    private void Setlabels()
    {
        bool IsSelf = currModel.id == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id;
        // Picks one of three colours for all labels: one for the player's own row, otherwise one
        // for offline members and one for online members.
        Color _color = !IsSelf ? !currModel.isOnline ? new Color(0.529411768f, 0.541176498f, 0.568627477f) : new Color(0.70980394f, 0.7882353f, 0.8980392f) : new Color(0.35686275f, 0.73333335f, 0.54901963f);

        for (int i = 0; i < labels.Count; i++)
        {
            labels[i].color = _color;
        }
    }
}
