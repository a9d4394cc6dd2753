/*
 * Drives the awakening upgrade panel for one transformation type. Init looks up the current and
 * next upgrade rows by a combined key. It fills the labels, the quality icons and the two cost
 * items, then hands both rows to ShowDataTitle to build the property, value and gain columns. The
 * two-argument Init plays a fade and slide between the old and new names, then calls Init again to
 * refresh. OnBtnClick sends the upgrade requests for the type of the button selected in
 * SoulWeakenWindow. OpenWeakenWinTipsWindow shows a result popup, reveals its parts on timers and
 * closes it after four seconds.
 */
using System.Collections.Generic;
using UnityEngine;
using CatLib;
using GameCoreLib;

public class SoulWeakenJinShengPanel : MonoBehaviour
{
    public GameObject g_ani;
    public UILabel ani_1;
    public UILabel ani_2;
    public UILabel ani_3;
    public UILabel new_1;
    public UILabel new_2;
    public UILabel new_3;
    public UILabel l_1;
    public UILabel l_2;
    public UILabel l_3;
    public UILabel l_4;
    public UILabel l_4_1;
    public UILabel l_5;
    public UILabel l_6;
    public UILabel l_7;
    public UILabel l_7_1;
    public UILabel l_7_2;
    public HKUIItem i_1;
    public HKUIItem i_2;
    public HKUIItem i_3;
    public UIButton b_1;
    public UIButton b_2;
    public UIButton close_1;
    public UIButton close_2;
    /// <summary>
    /// Rest positions of ani_1 and ani_2, cached in Start. The animated Init moves ani_2, and these
    /// let it put both labels back before the next run.
    /// </summary>
    private Vector3 oldPos1;
    private Vector3 oldPos2;
    public GameObject WeakenWinTipsWindow;
    public GameObject window_bg;
    // 显示新增信息
    public UILabel l_title;
    public UILabel l_item_value;
    public UILabel l_next_value;
    public UILabel l_name_last;
    public UISprite s_last;
    public UILabel l_name_next;
    public UISprite s_next;

    /// <summary>
    /// Not read anywhere in this class.
    /// </summary>
    private List<int> needItems = new List<int>();
    // Use this for initialization
    void Start()
    {
        l_1.text = HKI18ColorsExtensions.ToBlueColor("Awaken Transformation");
        l_2.text = HKI18ColorsExtensions.ToBlueColor("Current Property");
        l_3.text = HKI18ColorsExtensions.ToBlueColor("Next Star Level");
        l_6.text = HKI18ColorsExtensions.ToBlueColor("Click the blank area to close");
        new_1.text = HKI18ColorsExtensions.ToBlueColor("Awaken Transformation");

        // All four buttons share one handler, which uses UIButton.current to tell them apart.
        EventDelegate.Add(b_1.onClick, OnBtnClick);
        EventDelegate.Add(b_2.onClick, OnBtnClick);
        EventDelegate.Add(close_1.onClick, OnBtnClick);
        EventDelegate.Add(close_2.onClick, OnBtnClick);

        oldPos1 = ani_1.transform.localPosition;
        oldPos2 = ani_2.transform.localPosition;
    }

    void OnBtnClick()
    {
        // UIButton.current is the button whose onClick is firing, so this must be read inside the
        // click callback.
        UIButton curBtn = UIButton.current;
        SoulWeakenWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<SoulWeakenWindow>(HKUIDefine.WindowType.TrunedWindowTemp);
        SoulWeakenActiveWindow win2 = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<SoulWeakenActiveWindow>(HKUIDefine.WindowType.SoulWeakenActiveWindow);
        // Upgrade button. It checks i_2 before i_3, and the first item that is not full gets a tip
        // showing its id and required count, with no request sent. Only when both are full is
        // request 105010 sent, with the selected type as a byte.
        if (curBtn == b_1)
        {
            if (!i_2.IsItemFull())
            {
                CommonTools.ShowItemTips_New(i_2.GetItemId(), HKUIDefine.WindowType.TrunedWindowTemp, i_2.GetNeedCount());
                return;
            }
            if (!i_3.IsItemFull())
            {
                CommonTools.ShowItemTips_New(i_3.GetItemId(), HKUIDefine.WindowType.TrunedWindowTemp, i_3.GetNeedCount());
                return;
            }

            HKRequestManager.getInstance().SendParams(105010, new object[] { (byte)win.cur_Select_Btn.turnedItem.turnedType });
        }
        else if (curBtn == b_2)
        {
            // Request 105011 sends the same type byte without checking any items.
            HKRequestManager.getInstance().SendParams(105011, new object[] { (byte)win.cur_Select_Btn.turnedItem.turnedType });
        }
        else if(curBtn == close_1 || curBtn == close_2)
        {
            // Both close buttons hide the panel object held by SoulWeakenActiveWindow rather than
            // this component.
            win2.g_JinShengPanel.SetActive(false);
        }
    }

    public void Init(HKTurnedDefine.HkTurnedItem _data)
    {
        // Shows the static next-level label and hides the animation group, undoing what the
        // animated Init turned on.
        l_5.gameObject.SetActive(true);
        g_ani.gameObject.SetActive(false);

        // Key is type * 100 + level, so type 3 at level 7 gives 307. The next level's row is key +
        // 1, which is 308.
        int key = (int)(_data.turnedType) * 100 + _data.jinShengLv;

        table_turned_level _item = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetTurnedData(_data.id);

        table_turned_jinsheng dataItem = DataBaseManager<HKTableTrunedJinShengDataManager, table_turned_jinsheng>.GetInstance().GetTurnedData(key);
        table_turned_open_conditions ystData = DataBaseManager<HKTableManager_turned_open_conditions, table_turned_open_conditions>.GetInstance().GetADataById((int)_data.turnedType);
        // With no row for the current key, nothing is refreshed and the labels keep their old
        // text.
        if (dataItem != null)
        {
            table_turned_jinsheng nextItem = DataBaseManager<HKTableTrunedJinShengDataManager, table_turned_jinsheng>.GetInstance().GetTurnedData(key + 1);

            l_4_1.text = l_4.text = HKFontColorDefine.ToString_Quality(string.Format("【{0}】", dataItem.name_i18n), dataItem.grade);
            // l_4 is written here and again on the line before, so it ends up with the
            // bracket-free name.
            l_name_last.text = l_4.text = HKFontColorDefine.ToString_Quality(dataItem.name_i18n, dataItem.grade);
            string quality_2 = HKIconDefine.GetQualityJuexingImage(dataItem.grade);
            HKIconManager.SetImage(s_last, HKAtlasDefine.COMMON_ICON, quality_2, false);

            if (_item != null)
            {
                // The name is '#'-separated, and only the first part is shown as the item label.
                string[] strS = _item.name_i18n.Split('#');
                i_1.SetData(ystData.open_item_id, CommonTools.HKUIItemType.None);
                new_2.text = i_1.labelName.text = strS[0].GetBianShenNameColor(_data.turnedType);
                i_1.iconName.gameObject.SetActive(false);
            }
            // Both cost items are visible only while a next level exists.
            i_2.gameObject.SetActive(nextItem != null);
            i_3.gameObject.SetActive(nextItem != null);

            if (nextItem != null)
            {
                l_5.text = HKFontColorDefine.ToString_Quality(string.Format("【{0}】", nextItem.name_i18n), nextItem.grade);
                l_name_next.text = HKFontColorDefine.ToString_Quality(nextItem.name_i18n, nextItem.grade);
                string quality = HKIconDefine.GetQualityJuexingImage(nextItem.grade);
                HKIconManager.SetImage(s_next, HKAtlasDefine.COMMON_ICON, quality, false);
                new_3.text = string.Format("Awaken Transformation", l_5.text);

                // need_item is "itemId#count" pairs joined by '&'. Entry 0 fills i_3 and entry 1
                // fills i_2, and any later entries are ignored. For example "501#2&502#5" sets i_3
                // to 2 of item 501 and i_2 to 5 of item 502.
                string[] need = nextItem.need_item.Split('&');
                for (int i = 0; i < need.Length; i++)
                {
                    string[] strS = need[i].Split('#');
                    if (i == 1)
                    {
                        i_2.SetData(int.Parse(strS[0]), CommonTools.HKUIItemType.ShowAutoTip);
                        i_2.SetLabelContrastNeedNum(int.Parse(strS[1]));
                    }
                        
                    if (i == 0)
                    {
                        i_3.SetData(int.Parse(strS[0]), CommonTools.HKUIItemType.ShowAutoTip);
                        i_3.SetLabelContrastNeedNum(int.Parse(strS[1]));
                    }
                }
                ShowDataTitle(dataItem, _item, nextItem);
            }
            else
            {
                // At max level the next column repeats the current row, so ShowDataTitle gets the
                // same row twice and every gain shows +0.
                l_5.text = string.Format("【{0}】", HKFontColorDefine.ToString_Quality(dataItem.name_i18n, dataItem.grade));
                l_name_next.text = HKFontColorDefine.ToString_Quality(dataItem.name_i18n, dataItem.grade);
                string quality = HKIconDefine.GetQualityJuexingImage(dataItem.grade);
                HKIconManager.SetImage(s_next, HKAtlasDefine.COMMON_ICON, quality, false);
                ShowDataTitle(dataItem, _item, dataItem);
            }
        }
    }

    /// <summary>
    /// Must follow an earlier Init, since it copies text that Init already put in l_4_1 and l_5.
    /// The third label gets the name of level key + 1, which is the level now reached after the
    /// upgrade.
    /// </summary>
    public void Init(HKTurnedDefine.HkTurnedItem _data,bool isShowAni)
    {
        int key = (int)(_data.turnedType) * 100 + _data.jinShengLv;

        table_turned_jinsheng nextItem = DataBaseManager<HKTableTrunedJinShengDataManager, table_turned_jinsheng>.GetInstance().GetTurnedData(key + 1);

        ani_1.text = l_4_1.text;
        ani_2.text = l_5.text;

        if (nextItem != null)
            ani_3.text = HKFontColorDefine.ToString_Quality(string.Format("【{0}】", nextItem.name_i18n), nextItem.grade);
        else
            ani_3.text = l_5.text;

        l_5.gameObject.SetActive(false);
        g_ani.gameObject.SetActive(true);
        // Fades ani_1 out over one second while ani_2 springs into ani_1's spot.
        TweenAlpha tweenAlpha = TweenAlpha.Begin(ani_1.gameObject, 1f, 0f);
        SpringPosition.Begin(ani_2.gameObject, ani_1.transform.localPosition, 2f);

        // When the fade ends, the labels are moved back to their cached positions and the plain
        // Init redraws the panel from the same item data.
        EventDelegate.Callback action = () => {

            ani_1.transform.localPosition = oldPos1;
            ani_2.transform.localPosition = oldPos2;

            Init(_data);
        };

        EventDelegate.Add(tweenAlpha.onFinished, action); 


    }

    /// <summary>
    /// Both rows' stage_pro are "propertyId#percent" pairs joined by '&amp;'. Property names come
    /// only from the current row's ids. Each value is base + base * percent / 100, where the base
    /// comes from _lvData and is picked by the entry's position. For example, a base of 200 with 50
    /// gives 200 + 200 * 50 / 100 = 300.
    /// </summary>
    private void ShowDataTitle(table_turned_jinsheng _item, table_turned_level _lvData, table_turned_jinsheng _next)
    {
        string[] itemArray = _item.stage_pro.Split('&');
        string[] nextitemArray = _next.stage_pro.Split('&');

        List<string> ids = new List<string>();
        List<string> pros = new List<string>();

        List<string> nextPros = new List<string>();
        for (int i = 0; i < itemArray.Length; i++)
        {
            string[] parm = itemArray[i].Split('#');

            ids.Add(parm[0]);
            pros.Add(parm[1]);
        }

        for (int i = 0; i < nextitemArray.Length; i++)
        {
            string[] parm = nextitemArray[i].Split('#');

            nextPros.Add(parm[1]);
        }

        string titleInfo = string.Empty;

        ids.ForEach((s) => { HKPropertyType type = HKSpritePropertyDefine.GetPropertyType(int.Parse(s));  titleInfo += type.keyname + "\n"; });

        l_7.text = l_title.text = HKI18ColorsExtensions.ToBlueColor(titleInfo);

        int index = 0;
        string valueInfo = string.Empty;
        // index counts entries, not ids. Positions 0 to 3 map to the four base fields in a fixed
        // order, and any fifth or later entry adds no line.
        pros.ForEach((s) => { switch (index) {
                case 0: valueInfo += ((_lvData.add_hurt_add + _lvData.add_hurt_add * int.Parse(s) / 100)) + "\n"; break;
                case 1: valueInfo += ((_lvData.add_hurt_red + _lvData.add_hurt_red * int.Parse(s) / 100)) + "\n"; break;
                case 2: valueInfo += ((_lvData.add_elment_add_value + _lvData.add_elment_add_value * int.Parse(s) / 100)) + "\n"; break;
                case 3: valueInfo += ((_lvData.add_elment_red_value + _lvData.add_elment_red_value * int.Parse(s) / 100)) + "\n"; break;
            }
            index++;
        });

        l_7_1.text = l_item_value.text = HKI18ColorsExtensions.ToBlueColor(valueInfo);

        index = 0;
        string nextInfo = string.Empty;
        nextPros.ForEach((s) => {
            switch (index)  {
                case 0: nextInfo += ((_lvData.add_hurt_add + _lvData.add_hurt_add * int.Parse(s) / 100)) + "\n"; break;
                case 1: nextInfo += ((_lvData.add_hurt_red + _lvData.add_hurt_red * int.Parse(s) / 100)) + "\n"; break;
                case 2: nextInfo += ((_lvData.add_elment_add_value + _lvData.add_elment_add_value * int.Parse(s) / 100)) + "\n"; break;
                case 3: nextInfo += ((_lvData.add_elment_red_value + _lvData.add_elment_red_value * int.Parse(s) / 100)) + "\n"; break;
            }
            index++;
        });

        l_7_2.text = HKI18ColorsExtensions.ToGreenColor(nextInfo);

        // Each value list ends with a newline, so the split leaves a trailing empty element.
        string[] str = valueInfo.Split('\n');

        string[] str_2 = nextInfo.Split('\n');

        string tempInfo = string.Empty;
        // Each gain line is next minus current for the same position. Missing or unparsable lines
        // count as 0, so a current of 300 and a next of 360 show "+60".
        for (int i = 0;i < nextPros.Count;i ++)
        {
            int next_int = 0, cur_int = 0;
            if (i < str_2.Length) int.TryParse(str_2[i], out next_int);
            if (i < str.Length) int.TryParse(str[i], out cur_int);
            int temp_int = next_int - cur_int;
            string temp_str = string.Format("+"+ temp_int.ToString());
            tempInfo += temp_str + "\n";
        }

        l_next_value.text = HKI18ColorsExtensions.ToGreenColor(tempInfo);
    }
    /// <summary>
    /// Hides the next-level name, its icon and the value columns so that Delay can reveal them one
    /// step at a time.
    /// </summary>
    public void OpenWeakenWinTipsWindow()
    {
        WeakenWinTipsWindow.gameObject.SetActive(true);
        window_bg.gameObject.SetActive(true);

        l_name_next.gameObject.SetActive(false);
        s_next.gameObject.SetActive(false);
        l_title.gameObject.SetActive(false);
        l_item_value.gameObject.SetActive(false);
        l_next_value.gameObject.SetActive(false);
        this.Delay();
    }

    /// <summary>
    /// All three timers start together and count from this call. At 0.5s the next name and icon
    /// appear, at 1s the titles and values appear, and at 4s the popup and its background close.
    /// </summary>
    private void Delay()
    {
        Main.timerManager.Make(()=> 
        {
            l_name_next.gameObject.SetActive(true);
            s_next.gameObject.SetActive(true);
        }).Delay(0.5f); 

        Main.timerManager.Make(() =>
        {
            l_title.gameObject.SetActive(true);
            l_item_value.gameObject.SetActive(true);
            l_next_value.gameObject.SetActive(true);
        }).Delay(1f); 

        Main.timerManager.Make(() =>
        {        
            WeakenWinTipsWindow.gameObject.SetActive(false);
            window_bg.gameObject.SetActive(false);
        }).Delay(4f); 
    }
    /// <summary>
    /// Uses the same type * 100 + level key as Init. A row must exist for that key, since its power
    /// is read without a null check.
    /// </summary>
    public int GetJinShengPower(HKTurnedDefine.HkTurnedItem _data)
    {
        int key = (int)(_data.turnedType) * 100 + _data.jinShengLv;

        table_turned_jinsheng dataItem = DataBaseManager<HKTableTrunedJinShengDataManager, table_turned_jinsheng>.GetInstance().GetTurnedData(key);
        int Power = dataItem.power;
        HKDebug.Log("现在的addJueXingPower = " + Power);
        return Power;
    }

    void Update()
    {
        
    }
}
