/*
 * One ruins entry card. SetData fills the name, the entry condition, an index-based description
 * and three reward icons. It also hides the guild count, recommend mark and lock mark, which
 * HKUIRuinsWindow later sets through the public setters. A click is forwarded to the OnItemClick
 * delegate with the card itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

public class HKUIRuinsItem : MonoBehaviour
{
    public GameObject recommendObj;
    public GameObject lockObj;
    public UILabel labelGuildEnterNum;
    public UILabel labelName;
    public UILabel labelCondition;
    public UILabel labelDes;
    public HKUIItem[] items;

    table_cbdg_data currData;
    public delegate void OnClickDelegate(HKUIRuinsItem _item);
    public OnClickDelegate OnItemClick;
    public void SetData(table_cbdg_data _data,int _index)
    {
        currData = _data;
        labelName.text = currData.name_i18n;
        SetCondition();
        SetDes(_index);
        SetItems();
        SetGuildEnterNum(0);
        ShowRecommend(false);
        ShowLockObj(false);
    }

    void SetDes(int _index)
    {
        // Indexes 1 to 4 pick a text; any other index leaves the label as it was.
        if (_index == 1)
            labelDes.text = string.Format(HKI18NDefine.RuinsTitle5, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_D53448);
        else if(_index == 2)
            labelDes.text = string.Format(HKI18NDefine.RuinsTitle6, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_D53448);
        else if (_index == 3)
            labelDes.text = string.Format(HKI18NDefine.RuinsTitle7, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_D53448);
        else if (_index == 4)
            labelDes.text = string.Format(HKI18NDefine.RuinsTitle7, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_D53448);
    }
    void SetCondition()
    {
        // Only condition types 0, 1 and 2 set text, and type 1 also inserts condition_params; any
        // other type keeps the previous label.
        if (currData.condition_type == 0)
            labelCondition.text = string.Format(HKI18NDefine.RuinsTitle3, HKFontColorDefine.H_99ADE5);
        else if (currData.condition_type == 1)
            labelCondition.text = string.Format(HKI18NDefine.RuinsTitle2, currData.condition_params, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_1ECD9B);
        else if (currData.condition_type == 2)
            labelCondition.text = string.Format(HKI18NDefine.RuinsTitle4, HKFontColorDefine.H_99ADE5);
    }

    void SetItems()
    {
        // rewards needs at least three '#'-separated parts. The first two are numeric item ids
        // used as given, and the third maps occupations to item ids. int.Parse throws on a
        // non-numeric part, and fewer parts throw IndexOutOfRangeException.
        string[] rewards = currData.rewards.Split('#');
        items[0].SetData(int.Parse(rewards[0]), CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.RuinsWindow);
        items[1].SetData(int.Parse(rewards[1]), CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.RuinsWindow);

        Dictionary<string, string> dic = CommonTools.ParseGoodItem(rewards[2], '|', '&');
        int belong = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        // Picks the third reward by the hero's occupation as a string key; the Dictionary indexer
        // throws KeyNotFoundException if that occupation is absent.
        string idStr = dic[belong.ToString()];
        items[2].SetData(int.Parse(idStr), CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.RuinsWindow);
    }

    public void ShowRecommend(bool _show)
    {
        recommendObj.SetActive(_show);
    }
    public void ShowLockObj(bool _lock)
    {
        lockObj.SetActive(_lock);
    }
    public void SetGuildEnterNum(int _guildEnterNum)
    {
        labelGuildEnterNum.text = string.Format(HKI18NDefine.RuinsTitle1, _guildEnterNum, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_1ECD9B);
    }
    public table_cbdg_data GetCurrData()
    {
        return currData;
    }
    void OnClick()
    {
        // HKUIRuinsWindow subscribes in its Awake, so this opens the enter tip for this card.
        if (null != OnItemClick)
            OnItemClick(this);
    }
}
