/*
 * Shows guild war progress in two modes that share the header labels. SetFightingData turns on
 * fightingObj, fills each fighting row from the dictionary by that row's own fight type, and sets
 * the round texts from the activity state. SetFightOverData turns on fightOverObj, fills the
 * result rows the same way, and marks both rounds ended. Each setter activates the panel itself,
 * while OnClose hides it. The buttons request entry to the fight or open the temple window.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUIGuildFighting : MonoBehaviour {

    public UILabel labelType;
    public UILabel labelDes;

    public GameObject fightingObj;
    public UIScrollBar fightingScrollBar;
    public HKUIGuildFightingItem[] itemsFighting; 

    public GameObject fightOverObj;
    public UIScrollBar fightOverScrollBar;
    public HKUIGuildFightOverItem[] itemsOver;

    public UILabel labelTime1;
    public UILabel labelLunTime1;
    public UILabel labelLunTime2;

    public UIButton btnEnter;
    public UIButton btnGuildTemple;

    //**********************************************************************

    void Awake()
    {
        EventDelegate.Add(btnEnter.onClick, OnBtnClick);
        EventDelegate.Add(btnGuildTemple.onClick, OnBtnClick);
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }

    void OnBtnClick()
    {
        UIButton button = UIButton.current;
        if (button == btnEnter)
        {
            HKRequestGuildFightManager.RequestEnter();
        }
        else if (button == btnGuildTemple)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildTempleWindow, false);
        }
    }


    public void SetFightingData(string _time, HKGuildDefine.FightActivityState _type, Dictionary<HKGuildDefine.FightType, HKUIGuildFightingItemModel> _dic)
    {
        gameObject.SetActive(true);
        fightingObj.gameObject.SetActive(true);
        fightOverObj.gameObject.SetActive(false);

        // Resets the scroll bar to its start, so each refresh begins at the top of the list.
        fightingScrollBar.value = 0;

        for (int i = 0; i < itemsFighting.Length; i++)
        {
            HKUIGuildFightingItem item = itemsFighting[i];
            // Rows with no entry for their type get null, which switches them to their empty
            // state.
            if (_dic.ContainsKey(item.currFightType))
            {
                item.SetData(_dic[item.currFightType]);
            }
            else
            {
                item.SetData(null);
            }
        }

        labelDes.text = string.Format("The champion of the S-class battlefield will gain control of the Glory Temple", HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_D53448);
        labelTime1.text = _time;

        string nameType = string.Empty;
        string time1 = string.Empty;
        string time2 = string.Empty;

        HKGuildDefine.FightActivityState activityType = _type;
        // An upcoming round uses H_Quality_1, an ongoing round uses H_1ECD9B, and a finished round
        // shows Ended in H_D53448. Any state not listed leaves all three texts empty.
        switch (activityType)
        {
            case HKGuildDefine.FightActivityState.FirstGroup:
                nameType = "[99ADE5]Guild War[-] [C7E9EF] (1st round is about the start)";
                time1 = string.Format("[{1}]{0}[-]", HKGuildDefine.FightLunTime1, HKFontColorDefine.H_Quality_1);
                time2 = string.Format("[{1}]{0}[-]", HKGuildDefine.FightLunTime2, HKFontColorDefine.H_Quality_1);
                break;
            case HKGuildDefine.FightActivityState.FirstGroupStart:
                nameType = "[99ADE5]Guild War[-] [C7E9EF] (1st round in progress)";
                time1 = string.Format("[{1}]{0}[-]", HKGuildDefine.FightLunTime1, HKFontColorDefine.H_1ECD9B);
                time2 = string.Format("[{1}]{0}[-]", HKGuildDefine.FightLunTime2, HKFontColorDefine.H_Quality_1);
                break;
            case HKGuildDefine.FightActivityState.FirstGroupEnd:
                nameType = "[99ADE5]Guild War[-] [C7E9EF] (2nd round is about the start)";
                time1 = string.Format("[{0}]Ended[-]", HKFontColorDefine.H_D53448);
                time2 = string.Format("[{1}]{0}[-]", HKGuildDefine.FightLunTime2, HKFontColorDefine.H_Quality_1);
                break;
            case HKGuildDefine.FightActivityState.SecondStart:
                nameType = "[99ADE5]Guild War[-] [C7E9EF] (2nd round in progress)";
                time1 = string.Format("[{0}]Ended[-]", HKFontColorDefine.H_D53448);
                time2 = string.Format("[{1}]{0}[-]", HKGuildDefine.FightLunTime2, HKFontColorDefine.H_1ECD9B);
                break;
        }
        labelType.text = nameType;
        labelLunTime1.text = time1;
        labelLunTime2.text = time2;
    }

    public void SetFightOverData(string _time, string _vectoryGuildName, Dictionary<HKGuildDefine.FightType, HKUIGuildFightOverItemModel> _dic)
    {
        gameObject.SetActive(true);
        fightOverObj.gameObject.SetActive(true);
        fightingObj.gameObject.SetActive(false);

        fightOverScrollBar.value = 0;

        // Matches result rows to dictionary entries by fight type, the same way as the fighting
        // rows.
        for (int i = 0; i < itemsOver.Length; i++)
        {
            HKUIGuildFightOverItem item = itemsOver[i];
            if (_dic.ContainsKey(item.currFightType))
            {
                item.SetData(_dic[item.currFightType]);
            }
            else
            {
                item.SetData(null);
            }
        }

        // 都结束了哦
        labelType.text = "[99ADE5]Guild War[-] [C7E9EF] (Ended)";
        // {0} is the winning guild name, set in H_C7E9EF between text coloured H_99ADE5.
        labelDes.text = string.Format("[{1}]Congrats to  [-][{2}]{0}[-] [{1}] Guild in gaining the control of the Honor Temple[-]", _vectoryGuildName, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_C7E9EF, HKFontColorDefine.H_D53448);
        labelTime1.text = _time;
        labelLunTime1.text = string.Format("[{0}]Ended[-]", HKFontColorDefine.H_D53448);
        labelLunTime2.text = string.Format("[{0}]Ended[-]", HKFontColorDefine.H_D53448);
    }
}
