/*
 * Drives the star-up panel for one transformation type. SetData reads the turned-level row, the
 * stage row and item rows, then fills the names, the stat bonuses, the star bar, the experience
 * slider and the cost display, and rebuilds the bonus grid. SetData also stores curState,
 * lvModelId, lastExp and the cost item ids in fields. The click handlers read those fields
 * afterwards, so SetData must run before any button or icon is clicked. OnBtnClick counts the
 * player's items again and sends either a one-key star-up request, an advance request or a single
 * star-up request.
 */
using System;
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;


/// <summary>
/// Unity component whose public fields are wired to NGUI widgets in the scene. All of its state
/// comes from the last SetData call.
/// </summary>
public class SoulWeakenUpStarPanel : MonoBehaviour
{
    public GameObject btn_OpenAddData;

    public GameObject g_AddDataWindow;
    public UIGrid g_AddDataGrid;
    public Template_lable_two l_AddInfo;
    public SoulWeakenAddDataShow showDataWin;



    public UISprite s_MainIcon;
    public UILabel l_JingShengName;
    public UILabel l_MainName;
    public UILabel l_MainLv;
    public UILabel l_IsJinZhan;
    public UILabel l_DataInfo;
    public UILabel l_DataInfo_Value;

    public GameObject g_StarInfo;
    public UILabel l_ChildLv;
    public UILabel l_UpStarTitle;
    public UILabel l_UpStarValue;
    public UISprite s_StarSlider;
    public UISlider s_StatSliderExp;
    public UILabel l_AddExp;
    public UILabel l_XiaoHaoTitle;
    public UILabel l_XiaoHaoValue;
    public UIGrid g_StarUpBtns;
    public UIButton b_YiJianShengXing;
    public ParticleSystem p_yiJianShengXing;
    public UIButton b_ShengXing;
    public UILabel l_ShengXingBtnName;
    public UISprite s_GoodIcon;
    public UISprite s_GoodIconGrade;
    public UILabel l_Good_Name;
    public UILabel l_PowerShow;

    /// <summary>
    /// SetData sets this back to false on every call.
    /// </summary>
    public bool YuLanState = false;
    public GameObject icon_star;
    public UISprite s_icon_1;
    public UISprite s_iconGrade_1;
    public UILabel l_iconName_1;
    public UILabel l_count_1;
    public GameObject icon_level;
    public UISprite s_icon_2;
    public UISprite s_iconGrade_2;
    public UILabel l_iconName_2;
    public UILabel l_count_2;

    // last
    int last_xiaoHaoId = 0;
    /// <summary>
    /// Used only at advance levels: the cost item of the previous level and its required count,
    /// shown when s_icon_1 is clicked.
    /// </summary>
    int last_xiaoHaoNum = 0;

    /// <summary>
    /// Both are set by SetData and later used as the keys for table lookups and server requests.
    /// </summary>
    HKSpriteDefine.HKPlayerState curState;
    int lvModelId = 0;
    /// <summary>
    /// Experience from the previous SetData call, used to show how much was gained since then.
    /// </summary>
    int lastExp = 0;
    /// <summary>
    /// Cost item currently displayed and its required count. ShowItemInfo passes them to the item
    /// tips.
    /// </summary>
    int xiaoHaoId = 0;
    int xiaoHaoNum = 0;
    /// <summary>
    /// Last level effect spawned by AddLvFx. CheackLvFx despawns it at low levels.
    /// </summary>
    private GameObject eftObj;

    /// <summary>
    /// Star count recorded just before a single star-up request is sent.
    /// </summary>
    private int LastStarNum = 0;



    /// <summary>
    /// Both buttons share OnBtnClick, which uses UIButton.current to tell them apart. s_GoodIcon
    /// and s_icon_2 both open tips for the current cost item.
    /// </summary>
    void Start()
    {
        EventDelegate.Add(b_YiJianShengXing.onClick, OnBtnClick);
        EventDelegate.Add(b_ShengXing.onClick, OnBtnClick);

        UIEventListener.Get(s_GoodIcon.gameObject).onClick += ShowItemInfo;
        UIEventListener.Get(btn_OpenAddData.gameObject).onClick += ShowAddDataWin;
        UIEventListener.Get(s_icon_1.gameObject).onClick += ShowLastItemInfo;
        UIEventListener.Get(s_icon_2.gameObject).onClick += ShowItemInfo;
    }

    /// <summary>
    /// 打开属性窗口
    /// </summary>
    /// <param name="go"></param>
    private void ShowAddDataWin(GameObject go)
    {
        // Passes the type and level id that the last SetData stored.
        g_AddDataWindow.gameObject.SetActive(true);
        showDataWin.SetPropertyList((int)curState, lvModelId);
    }


    /// <summary>
    /// Rebuilds the bonus grid with one row per table entry for the current type. Entries at or
    /// below the current level are green; higher ones are red.
    /// </summary>
    void ShowTwoAddData()
    {
        // 当前等级加成数据
        List<table_turned_level> data = DataBaseManager<HKTableTrunedLevelDataManager, table_turned_level>.GetInstance().GetAllAddData(lvModelId, ((int)curState));
        // 清理grid
        while (g_AddDataGrid.transform.childCount > 0)
        {
            // DestroyImmediate drops childCount at once, so the loop ends. Unity's deferred
            // Destroy would leave the child in place until the frame ends, and the loop would not
            // terminate.
            GameObject.DestroyImmediate(g_AddDataGrid.transform.GetChild(0).gameObject);
        }
        // 生产
        data.ForEach((z) => {
            // stage_pro holds '&'-separated "propertyId#value" pairs. For example, "3#50&7#20"
            // gives two lines, each with the property name looked up by id and "+value".
            List<string> allStr = new List<string>(z.stage_pro.Split('&'));

            Template_lable_two obj = (Template_lable_two)Instantiate(l_AddInfo);
            // The row title is the part after the first '#' in name_i18n.
            string proper = z.name_i18n.Split('#')[1].ToBlueColor();
            string minfo = string.Empty;

            allStr.ForEach((s) => {
                string[] allit = s.Split('#');
                int x = int.Parse(allit[0]);
                table_power_config data2 = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(x);

                minfo += data2.property_name_i18n + "+" + allit[1] + "\n";
            });
           
            // Table ids are compared with the current level id to mark a bonus as reached or not.
            if (z.id <= lvModelId)
            {
                minfo = minfo.ToGreenColor();
            }
            else
            {
                minfo = minfo.ToRedColor();
            }

            obj.SetData(proper, minfo);
            g_AddDataGrid.AddChild(obj.transform);
            // Keeps the cloned row at unit scale after it is parented under the grid.
            obj.transform.localScale = Vector3.one;
            obj.gameObject.SetActive(true);
        });
        g_AddDataGrid.Reposition();
    }


    private void ShowItemInfo(GameObject go)
    {
        // Does nothing until SetData has stored a positive item id.
        if (xiaoHaoId > 0)
        {
            CommonTools.ShowItemTips_New(xiaoHaoId, HKUIDefine.WindowType.TrunedWindowTemp,xiaoHaoNum);
        }
    }

    private void ShowLastItemInfo(GameObject go)
    {
        if (last_xiaoHaoId > 0)
        {
            CommonTools.ShowItemTips_New(last_xiaoHaoId, HKUIDefine.WindowType.TrunedWindowTemp, last_xiaoHaoNum);
        }
    }

    void Update()
    {
    }


    public void SetCommonMainName(string _name)
    {
        l_JingShengName.text = _name;
    }


    /// <summary>
    /// Refreshes the whole panel for one item. The advance-only icons are hidden and the normal
    /// cost widgets shown first; the advance branch below reverses this. _playFx is only forwarded
    /// to the star info.
    /// </summary>
    public void SetData(HKTurnedDefine.HkTurnedItem _data,int type = -1,bool _playFx = false)
    {
        this.icon_star.gameObject.SetActive(false);
        this.icon_level.gameObject.SetActive(false);

        s_GoodIcon.gameObject.SetActive(true);
        s_GoodIconGrade.gameObject.SetActive(true);
        l_Good_Name.gameObject.SetActive(true);
        l_XiaoHaoValue.gameObject.SetActive(true);
        
        ShowRedPoint(_data.id);

        g_AddDataWindow.gameObject.SetActive(false);

        YuLanState = false;

        SoulWeakenWindow win = HKUIManager.GetInstance().GetWindow<SoulWeakenWindow>(HKUIDefine.WindowType.TrunedWindowTemp, false);

        // Shows the gain since the previous call. On the first call lastExp is 0, so the full exp
        // is shown, e.g. "+120". If exp dropped after a level change, the label is cleared.
        if (_data.exp - lastExp > 0)
        {
            l_AddExp.text = "+" + (_data.exp - lastExp);
        }
        else
        {
            l_AddExp.text = string.Empty;
        }

        curState = _data.turnedType;
        lvModelId = _data.id;

        // The main icon is only updated for items whose IsOpen is true.
        if (_data.IsOpen)
            HKIconManager.SetImage(s_MainIcon, HKAtlasDefine.ITEM_ICON_N, HKSingletonInst<SoulWeakenWindowData>.GetInstance().GetMainIconNameByType(_data.turnedType));



        table_turned_level TurnedData = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance()
                                                            .GetTurnedData(_data.id);
        if (TurnedData == null)
        {
            HKDebug.Error("table_turned_level 表数据异常 id=" + _data.id);
        }
        
        // name_i18n is "mainName#levelText". Index 0 becomes the main name and index 1 the level
        // label.
        string[] allName = TurnedData.name_i18n.Split('#');
        // The stage key packs type and stage level. For example, type 3 with jinShengLv 5 gives
        // 305.
        int stageModelKey = ((int)_data.turnedType) * 100 + _data.jinShengLv;

        table_turned_jinsheng jinShengData = DataBaseManager<HKTableTrunedJinShengDataManager, table_turned_jinsheng>.GetInstance().GetTurnedData(stageModelKey);
        if (jinShengData != null)
        {
            l_JingShengName.text = HKFontColorDefine.ToString_Quality(FormatHelper.Formatted("【{0}】", jinShengData.name_i18n), jinShengData.grade);
        }
        l_MainName.text = allName[0].GetBianShenNameColor(curState);
        l_MainLv.text = allName[1].TocColor("[c7e9ef]{0}[-]");
        l_IsJinZhan.text = (TurnedData.root_type == 1 ? "【Close Combat】" : "【Long Distance】").GetBianShenNameColor(curState);
        
        // 资质数据
        string str = string.Empty;
        string strValue = string.Empty;
        
        int stageKey = ((int)_data.turnedType) * 100 + _data.jinShengLv;
        table_turned_jinsheng stageData = DataBaseManager<HKTableTrunedJinShengDataManager, table_turned_jinsheng>.GetInstance().GetTurnedData(stageKey);

        if (stageData != null)
        {
            // Each '&' entry is "x#percent". Only the percent is kept, and its position (0 to 3)
            // decides which stat it scales. Entries past the fourth are ignored.
            string[] strAll = stageData.stage_pro.Split('&');
            List<string> strList = new List<string>();
            
            for (int i = 0; i < strAll.Length; i++)
            {
                string[] s = strAll[i].Split('#');
                strList.Add(s[1]);
            }
            int index = 0;

            // 显示数据
            string SoulWeakenNameStr = HKSingletonInst<SoulWeakenWindowData>.GetInstance().GetSoulWeakenNameStrByType(curState);
            // Element stat titles use the type-specific name returned by SoulWeakenWindowData.
            string yName    = string.Format("{0}DMG", SoulWeakenNameStr);
            string dName    = string.Format("{0}Resist", SoulWeakenNameStr);

            strList.ForEach(s =>
            {
                switch (index)
                {
                    case 0:
                        // Integer math: the base plus a percentage of itself. For example,
                        // add_hurt_add 200 with "50" gives 200 + 10000/100 = 300. With 15 and
                        // "33", 495/100 truncates to 4, giving 19.
                        ReturnDateInFo(ref str, ref strValue,
                            "DMG Inc.", (TurnedData.add_hurt_add + ((TurnedData.add_hurt_add * int.Parse(s)) / 100)));
                        break;
                    case 1:
                        ReturnDateInFo(ref str, ref strValue,
                            "DMG Reduc.", (TurnedData.add_hurt_red + ((TurnedData.add_hurt_red * int.Parse(s)) / 100)));
                        break;
                    case 2:
                        ReturnDateInFo(ref str, ref strValue,
                            yName, (TurnedData.add_elment_add_value + ((TurnedData.add_elment_add_value * int.Parse(s)) / 100)));
                        break;
                    case 3:
                        ReturnDateInFo(ref str, ref strValue,
                            dName, (TurnedData.add_elment_red_value + ((TurnedData.add_elment_red_value * int.Parse(s)) / 100)));
                        break;
                }
                index++;
            });
            l_DataInfo.text = str;
            l_DataInfo_Value.text = strValue;
        }
        
        // 星阶
        g_StarInfo.GetComponent<SoulWeakenStarInfo>().SetData(TurnedData.StarCount, string.Format("[99ade5]{0}[-]", allName[1]),_playFx);

        l_UpStarTitle.text = "Star Up Experience";
        l_UpStarValue.text= _data.exp+"/"+TurnedData.next_level_exp;

        // The ratio of current to next-level exp drives the slider.
        float expValue = ((float)_data.exp/(float)TurnedData.next_level_exp);
        // Only an increase is animated. A drop (after a level-up) sets the slider directly. iTween
        // calls "updateValue" by name on this GameObject, so that method must stay public under
        // that name.
        if (expValue > s_StatSliderExp.value)
        {
            iTween.ValueTo(gameObject,iTween.Hash
            (
                 "from",s_StatSliderExp.value
                 ,"time",1.0f
                 ,"to",expValue
                 ,"onupdate","updateValue"
            ));
        }
        else
        {
            s_StatSliderExp.value = expValue;
        }
        
        // 需要道具
        l_XiaoHaoTitle.text = string.Format("[878a91]{0}[-]", "消耗:");
        table_item_model itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(TurnedData.need_item_id);
        int _itemCount = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(TurnedData.need_item_id);
        // Item 2001 is accepted as a substitute for the level's own cost item in several checks
        // below.
        int _itemId2001Count = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(2001);
        // 一键升星按钮的状态
        p_yiJianShengXing.gameObject.SetActive(_itemCount > TurnedData.limit_soul_stone || _itemId2001Count > TurnedData.limit_soul_stone);
        
        g_StarUpBtns.Reposition();
        
        // Levels that are multiples of 10 (10, 20, …) are advance levels. Here the single-cost
        // widgets and the one-key button are hidden, and two costs are shown: the previous level's
        // item in slot 1 and this level's item in slot 2.
        if (TurnedData.turned_level%10 == 0)
        {
            l_ShengXingBtnName.text = "Advance";
            p_yiJianShengXing.gameObject.SetActive(false);
            b_YiJianShengXing.gameObject.SetActive(false);

            s_GoodIcon.gameObject.SetActive(false);
            s_GoodIconGrade.gameObject.SetActive(false);
            l_Good_Name.gameObject.SetActive(false);
            l_XiaoHaoValue.gameObject.SetActive(false);

            table_turned_level _data_lastLv = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance()
                                                        .GetTurnedData(_data.id - 1);

            int others_Id_Count = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(_data_lastLv.need_item_id);

            if (_data_lastLv == null)
            {
                HKDebug.Error("table_turned_level 表数据异常 id=" + _data.id);
            }
            
            table_item_model _data_other_item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_data_lastLv.need_item_id);

            last_xiaoHaoId = _data_other_item.id;
            last_xiaoHaoNum = _data_lastLv.limit_soul_stone;

            // Slot 1 shows the previous level's item if the player has enough of it; otherwise it
            // shows item 2001 with its own count.
            if (others_Id_Count >= _data_lastLv.limit_soul_stone)
            {
                HKIconManager.SetImage(s_icon_1, HKAtlasDefine.ITEM_ICON_N, _data_other_item.icon);
                HKIconManager.SetImage(s_iconGrade_1, HKAtlasDefine.ITEM_ICON_N, _data_other_item.grade);
                l_iconName_1.text = HKFontColorDefine.ToString_Quality(_data_other_item.name_i18n, _data_other_item.grade);
                l_count_1.text = HKFontColorDefine.SetExpendLabel(_data_lastLv.limit_soul_stone, others_Id_Count);
            }
            else
            {
                table_item_model _data_tem = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(2001);
                int Id_Count = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(2001);
                HKIconManager.SetImage(s_icon_1, HKAtlasDefine.ITEM_ICON_N, _data_tem.icon);
                HKIconManager.SetImage(s_iconGrade_1, HKAtlasDefine.ITEM_ICON_N, _data_tem.grade);
                l_iconName_1.text = HKFontColorDefine.ToString_Quality(_data_tem.name_i18n, _data_tem.grade);
                l_count_1.text = HKFontColorDefine.SetExpendLabel(_data_lastLv.limit_soul_stone, Id_Count);
            }

            HKIconManager.SetImage(s_icon_2, HKAtlasDefine.ITEM_ICON_N, itemData.icon);
            HKIconManager.SetImage(s_iconGrade_2, HKAtlasDefine.ITEM_ICON_N, itemData.grade);
            l_iconName_2.text = HKFontColorDefine.ToString_Quality(itemData.name_i18n, itemData.grade);
            l_count_2.text = HKFontColorDefine.SetExpendLabel(TurnedData.limit_soul_stone, _itemCount);

            this.icon_star.gameObject.SetActive(true);
            this.icon_level.gameObject.SetActive(true);
            
        }else{
            b_YiJianShengXing.gameObject.SetActive(true);
            l_ShengXingBtnName.text = "Star up";

            // For a normal star-up, item 2001 replaces the displayed cost only when the level item
            // is short and 2001 is sufficient. This matches the item id chosen in OnBtnClick.
            if (_itemCount < TurnedData.limit_soul_stone && _itemId2001Count >= TurnedData.limit_soul_stone)
            {
               itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(2001);
               _itemCount = _itemId2001Count;
            }
                       
        }

        // Stores whichever item ended up displayed so that ShowItemInfo opens tips for it.
        xiaoHaoId = itemData.id;
        xiaoHaoNum = TurnedData.limit_soul_stone;

        HKIconManager.SetImage(s_GoodIcon, HKAtlasDefine.ITEM_ICON_N, itemData.icon);
        HKIconManager.SetImage(s_GoodIconGrade, HKAtlasDefine.ITEM_ICON_N, itemData.grade);
        l_Good_Name.text = HKFontColorDefine.ToString_Quality(itemData.name_i18n, itemData.grade);
        l_XiaoHaoValue.text = HKFontColorDefine.SetExpendLabel(TurnedData.limit_soul_stone, _itemCount);
        // Saved for the exp-gain calculation on the next SetData call.
        lastExp = _data.exp;

        this.l_PowerShow.text = TurnedData.power.ToString();

        ShowTwoAddData();
    }

    private void ShowBtnStyle(table_turned_level _data)
    {
        
    }

    public void updateValue(float _value)
    {
        this.s_StatSliderExp.value = _value;
    }

    /// <summary>
    /// Appends a title line and a value line in parallel so the two labels stay row-aligned. Stats
    /// with a value of 0 or less add nothing to either label.
    /// </summary>
    private void ReturnDateInFo(ref string _str,ref string _strValue, string _title, int _value)
    {
        if (_value > 0)
        {
            _str += _title.TocColor("[99ade5]{0}[-]")+"\n";
            _strValue += ("      +" + _value).TocColor("[1ecd9b]{0}[-]") + "\n";
        }
    }
    

    /// <summary>
    /// Reads the level row again from lvModelId. If neither the level item nor item 2001 meets the
    /// required count, it shows tips for the level item and sends nothing.
    /// </summary>
    private void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        
        table_turned_level dataInfo = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance()
                                                           .GetTurnedData(lvModelId);
        int _itemCount = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(dataInfo.need_item_id);
        int _itemId2001Count = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(2001);
        SoulWeakenWindow w = HKUIManager.GetInstance().GetWindow<SoulWeakenWindow>(HKUIDefine.WindowType.TrunedWindowTemp, false);

        // 判断物品数量是否足够
        if (_itemCount < dataInfo.limit_soul_stone && _itemId2001Count < dataInfo.limit_soul_stone)
        {
            // 不足弹出提示
            CommonTools.ShowItemTips_New(dataInfo.need_item_id, HKUIDefine.WindowType.TrunedWindowTemp, dataInfo.limit_soul_stone);
            return;
        }
        else
        {
            // One-key star-up sends only the type and leaves the item choice to the request.
            if (btn == b_YiJianShengXing)
            {
                // 一键升星
                HKRequestManager.getInstance().reqTurnedYiJianSehngXing(curState);
            }
            else if (btn == b_ShengXing)
            {
                // 升星/进阶
                if (_itemCount < dataInfo.limit_soul_stone && _itemId2001Count < dataInfo.limit_soul_stone)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Insufficient item!");
                    return;
                }

                // Advance levels need the level's own item; item 2001 is not accepted here. When
                // the item suffices, message 105012 is sent with the type cast to a byte.
                if (dataInfo.turned_level%10 == 0)
                {
                    if (_itemCount < dataInfo.limit_soul_stone)
                    {
                        CommonTools.ShowItemTips_New(dataInfo.need_item_id, HKUIDefine.WindowType.TrunedWindowTemp, dataInfo.limit_soul_stone);
                        return;
                    }
                    else
                    {
                        HKRequestManager.getInstance().SendParams(105012,new object[] { (byte)curState });
                    }
                   
                }else{
                    int itemid = dataInfo.need_item_id;
                    // A single star-up uses item 2001 only when the level item is short and 2001
                    // suffices. The star count is recorded before the request goes out.
                    if (_itemCount < dataInfo.limit_soul_stone && _itemId2001Count >= dataInfo.limit_soul_stone)
                    {
                        itemid = 2001;
                    }
                    this.LastStarNum = dataInfo.StarCount;
                    HKRequestManager.getInstance().reqTurnedUpgrade(curState, itemid);
                }
            }
        }
    }



    /// <summary>
    /// Looks up the effect path at _index in the table for the current type, then spawns the effect
    /// under the native component. All of its children are moved to the UI layer at half scale, and
    /// the component takes ownership with a despawn callback, scale 150 and a fixed offset. If the
    /// type has no entry, an error is logged.
    /// </summary>
    private void AddLvFx(int _index, HKUINativeComponent _native)
    {
        if (HKClothManager.TurnedFxDict.ContainsKey(curState))
        {
            HKEffectDataBase effectData = new HKEffectDataBase()
            {
                path = HKClothManager.TurnedFxDict[curState].GetValue(_index),
                effectBindPosType = EffectBindPosType.None
            };


            eftObj = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectData, _native.gameObject);

            List<Transform> arr = HKFindTools.GetAllChildren(eftObj.transform);
            foreach (Transform t in arr)
            {
                t.gameObject.layer = LayerMask.NameToLayer("UI");
                t.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            }

            if (eftObj != null && _native != null)
            {
                _native.SetNativeModel(eftObj, NativeModelType.EffectModel, (o) => { HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(o); })
                    .SetLocalScale(150)
                    .SetLocalPos(0, -330, 0);
            }
        }
        else
        {
            HKDebug.Error("变身特效错误，当前变身" + curState.ToString());
        }
    }

    /// <summary>
    /// If the activation window is open, its red point is turned off. The id argument is not used.
    /// </summary>
    private void ShowRedPoint(int _id)
    {
        SoulWeakenWindow w = HKUIManager.GetInstance().GetWindow<SoulWeakenWindow>(
            HKUIDefine.WindowType.TrunedWindowTemp, false);
        SoulWeakenActiveWindow winActive = HKUIManager.GetInstance().GetWindow<SoulWeakenActiveWindow>(HKUIDefine.WindowType.SoulWeakenActiveWindow, false);
        if (winActive != null)
        {
            // 刷新激活界面消失红点
            winActive.ShutReadPoint();
        }
    }

    private void PlayFx(string _path, HKUINativeComponent _native)
    {

    }

    /// <summary>
    /// Chooses the level effect: 11 to 19 use index 1, 20 and above use index 2. At 10 or below,
    /// any effect spawned earlier is despawned; for example, lv 10 despawns and lv 15 spawns index
    /// 1.
    /// </summary>
    private void CheackLvFx(int _lv, HKUINativeComponent _native)
    {
        if (_lv > 10 && _lv < 20)
        {
            AddLvFx(1, _native);
            return;
        }
        else if (_lv >= 20)
        {
            AddLvFx(2, _native);
            return;
        }
        else
        {
            if (eftObj != null)
                HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(eftObj);
        }
    }

    /// <summary>
    /// Returns the row's power value unchanged and logs it.
    /// </summary>
    public int GetStarUpPower(table_turned_level turnedData)
    {
        int _starUpPower = turnedData.power;
        HKDebug.Log("现在的starUpPower = " + _starUpPower, "g");
        return (_starUpPower);
    }
}
