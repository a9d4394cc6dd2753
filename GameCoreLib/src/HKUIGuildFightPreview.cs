/*
 * Preview panel that shows schedule times and, per fight type, the guilds taking part. Awake wires
 * both buttons to one handler, which tells them apart by UIButton.current. SetData makes the panel
 * visible, fills the time labels, and then either puts every item into its first-content state or
 * gives each item the name list keyed by that item's own fight type. OnClose only hides the
 * object.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;
using XLua;

[Hotfix]
public class HKUIGuildFightPreview : MonoBehaviour
{
    public UILabel labelTime;
    public HKUIGuildFightPreviewItem[] items;
    public UILabel labelTime1;
    public UILabel labelLunTime1;
    public UILabel labelLunTime2;
    public UIButton btnEnter;
    public UIButton btnGuildTemple;

    void Awake() {

        EventDelegate.Add(btnEnter.onClick, OnBtnClick);
        EventDelegate.Add(btnGuildTemple.onClick, OnBtnClick);
    }

    public void OnClose() {

        gameObject.SetActive(false);
    }

    void OnBtnClick() {

        // UIButton.current is the button whose click is being dispatched, which lets one handler
        // serve both buttons.
        UIButton mButton = UIButton.current;
        if (mButton == btnEnter) {

            HKRequestGuildFightManager.RequestEnter();

        } else if (mButton == btnGuildTemple) {

            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildTempleWindow, false);
        }
    }

    public void SetData(bool _firstContent, string _time, Dictionary<HKGuildDefine.FightType, List<string>> _dic) {

        gameObject.SetActive(true);

        // labelTime shows the passed time followed by FightBaoMingTime, separated by a space.
        labelTime.text = string.Format("{0} {1}", _time, HKGuildDefine.FightBaoMingTime);
        labelTime1.text = _time;
        labelLunTime1.text = HKGuildDefine.FightLunTime1;
        labelLunTime2.text = HKGuildDefine.FightLunTime2;

        for (int i = 0; i < items.Length; i++) {

            HKUIGuildFightPreviewItem item = items[i];

            // The first-content flag takes precedence, and while it is set _dic is never read.
            if (_firstContent) {
                item.SetFirstContent();
                continue;
            }

            // A fight type missing from the dictionary gets an empty list, which the item shows as
            // its no-content state.
            if (_dic.ContainsKey(item.currFightType)) {
                item.SetData(_dic[item.currFightType]);
            } else {
                item.SetData(new List<string>());
            }            
        }
    }
}
