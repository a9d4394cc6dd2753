/*
 * Provides a popup for choosing the guild's join-limit type and grade by stepping through two
 * lists of display strings taken from HKGuildNetData. OpenWin has to run before any stepping,
 * because it loads the lists and sets both labels from the stored indices. The minus and plus
 * buttons move one step at a time, clamped to the list ends. Yes sends the two chosen indices to
 * the server with GuildSetLimit, and every close path just hides the object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKUIGuildCheckLimitTips : MonoBehaviour
{
    public UIButton btnTypeJian;
    public UIButton btnTypeAdd;
    public UILabel labelType;

    public UIButton btnGradeJian;
    public UIButton btnGradeAdd;
    public UILabel labelGrade;

    public UIButton btnYes;
    public UIButton btnNo;

    public GameObject closeWin;
    public UIButton btnClose;

    /// <summary>
    /// These hold the chosen positions in the two lists, and they are what Yes sends.
    /// </summary>
    int currTypeIndex;
    int currGradeIndex;

    List<string> guildLimitTypeList = new List<string>();
    List<string> guildLimitGradeList = new List<string>();
    // Use this for initialization
    void Start()
    {
        EventDelegate.Add(this.btnYes.onClick, OnBtnClick);
        EventDelegate.Add(this.btnNo.onClick, OnBtnClick);
        EventDelegate.Add(this.btnTypeJian.onClick, OnBtnClick);
        EventDelegate.Add(this.btnTypeAdd.onClick, OnBtnClick);
        EventDelegate.Add(this.btnGradeJian.onClick, OnBtnClick);
        EventDelegate.Add(this.btnGradeAdd.onClick, OnBtnClick);
        UIEventListener.Get(this.closeWin).onClick += OnCloseWin;
        UIEventListener.Get(this.btnClose.gameObject).onClick += OnCloseWin;
    }

    public void OpenWin()
    {
        AddLimitList();
    }

    void OnBtnClick()
    {
        UIButton it = UIButton.current;
        if (it == this.btnYes)
        {
            // Sends the current indices and hides the popup. Hiding does not wait for any reply.
            HKRequestManager.getInstance().GuildSetLimit(this.currTypeIndex, this.currGradeIndex);
            this.gameObject.SetActive(false);
        }
        else if (it == this.btnNo)
        {
            this.gameObject.SetActive(false);
        }
        else if (it == this.btnTypeJian)
        {
            // The current position is found from the label text through IndexOf, not from
            // currTypeIndex.
            ChangeType(this.labelType.text, false);
        }
        else if (it == this.btnTypeAdd)
        {
            ChangeType(this.labelType.text, true);
        }
        else if (it == this.btnGradeJian)
        {
            ChangeGrade(this.labelGrade.text, false);
        }
        else if (it == this.btnGradeAdd)
        {
            ChangeGrade(this.labelGrade.text, true);
        }
    }

    void AddLimitList()
    {
        // The lists are copied only while the type list is empty, so later opens reuse the first
        // copy.
        if (this.guildLimitTypeList.Count == 0)
        {
            this.guildLimitTypeList = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildLimitType.ToList();
            this.guildLimitGradeList = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildLimitGrade.ToList();
        }

        // Each open resets both selectors to the indices stored in HKGuildNetData, so unconfirmed
        // steps are discarded.
        SetType(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildLimitTypeIndex);
        SetGrade(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildLimitGradeIndex);
    }

    void OnCloseWin(GameObject go)
    {
        this.gameObject.SetActive(false);
    }

    void ChangeType(string _type, bool add)
    {
        int index = this.guildLimitTypeList.IndexOf(_type);
        if (add)
        {
            // Plus stops at the last entry. With 4 entries, index 3 stays at 3 and index 1 becomes
            // 2.
            if (index >= this.guildLimitTypeList.Count - 1)
            {
                index = this.guildLimitTypeList.Count - 1;
            }
            else
            {
                index = index + 1;
            }
        }
        else
        {
            // Minus stops at the first entry, index 0.
            index = index == 0 ? 0 : index - 1;
        }
        SetType(index);
    }

    void SetType(int index)
    {
        this.currTypeIndex = index;
        this.labelType.text = this.guildLimitTypeList[index];
        // Plus is hidden on the last entry and minus on the first. For example, with 3 entries at
        // index 0 only plus shows.
        this.btnTypeAdd.gameObject.SetActive(currTypeIndex < this.guildLimitTypeList.Count - 1);
        this.btnTypeJian.gameObject.SetActive(currTypeIndex > 0);
    }

    void ChangeGrade(string _Grade, bool add)
    {
        // Same stepping rules as ChangeType, applied to the grade list and label.
        int index = this.guildLimitGradeList.IndexOf(_Grade);
        if (add)
        {
            if (index >= this.guildLimitGradeList.Count - 1)
            {
                index = this.guildLimitGradeList.Count - 1;
            }
            else
            {
                index = index + 1;
            }
        }
        else
        {
            index = index == 0 ? 0 : index - 1;
        }
        SetGrade(index);
    }

    void SetGrade(int index)
    {
        this.currGradeIndex = index;
        this.labelGrade.text = this.guildLimitGradeList[index];
        this.btnGradeAdd.gameObject.SetActive(currGradeIndex < this.guildLimitGradeList.Count - 1);
        this.btnGradeJian.gameObject.SetActive(currGradeIndex > 0);
    }
}
