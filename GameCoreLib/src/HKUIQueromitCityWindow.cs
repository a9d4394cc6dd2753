/*
 * Modal entry window for the mode behind QueRomitManager. Start wires the buttons, three of which
 * share OnBtnClick, which branches on UIButton.current; it also sets the treasure bar to dice and
 * diamonds and reads the title from the module-open table. OnOpen registers with the guide
 * manager, builds the reward strip from the table's show_reward once, and refreshes the labels
 * from the manager's Map and the hero's dice count. Entering and buying dice are gated on that
 * dice count and on Map.RemainBuyNumber.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// 迷失之城窗体
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.QueromitCityWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIQueRomitCityWindow : HKUIWindowBase, HKGuideCommpant
{
    public HKTreaSureManager                treaSureManagerWin;
    public HKUIKeyValueUnit                 CurrentLevel;               //当前进度
    public UILabel                          l_ModuleTitle;              //功能标题
    public HKUIKeyValueUnit                 DiceNum;                    //骰子数量
    public UIButton                         B_TiaoZhan;                 //挑战
    public UIButton                         b_AddCount;                 //购买次数
    public UIButton                         b_CloseSelf;                //返回按钮
    public UILabel                          l_curLayer;                 //楼层
    public UILabel                          l_MiShiTips;                //活动提示
    //奖励
    public GameObject                       s_ItemTemp;
    public UIGrid                           g_ItemGridList;
    public UIButton                         b_Shop;                     //迷失商店（QQ）

    void Start()
    {
        EventDelegate.Add(B_TiaoZhan.onClick, OnBtnClick);
        EventDelegate.Add(b_AddCount.onClick, OnBtnClick);
        EventDelegate.Add(b_CloseSelf.onClick, OnReturnMainMenu);
        EventDelegate.Add(b_Shop.onClick, OnBtnClick);

        // The list is cleared before adding so the bar shows exactly dice count then diamonds, and
        // Refresh applies it.
        treaSureManagerWin.treasureDefineList.Clear();
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.DiceNum);
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
        treaSureManagerWin.Refresh();

        //左上角 模块标题
        l_ModuleTitle.text = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.MiShi).model_name_i18n;
    }
    private void OnBtnClick()
    {
        // UIButton.current is the button whose onClick is running, so one handler serves all three
        // buttons.
        UIButton clickObj = UIButton.current;
        if (clickObj == B_TiaoZhan)
        {
            // Enters only with at least one dice use left; at zero a tip is sent instead.
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.queromitDiceTimes > 0)
                OnEnterButton();
            else
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("No chances left");
        }
        else if (clickObj == b_AddCount)
        {
            // Opens the diamond purchase dialog for dice only while purchases remain on the map.
            if (HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.RemainBuyNumber>0)
                OnBuyDice();
            else
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Purchase limit reached");
        }
        else if (clickObj == b_Shop)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("商店暂未开启");
        }
    }

    //返回主菜单按钮
    public void OnReturnMainMenu()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.QueromitCityWindow);
    }

    //返回迷失之城
    public void OnReturnButton()
    {
        var moduleOpenData = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.TanXian);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.QueromitCityWindow);
    }

    //购买骰子
    public void OnBuyDice()
    {
        CommonTools.DiamonBuyTimeOpen(HKBuySpConfirmUI.styleTypeDefine.Dice, 0);
    }

    //进入迷失之城
    public void OnEnterButton()
    {
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().OnEnterScene();
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Registers this window with the guide manager on every open, passing its full type name.
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, this.gameObject, this.GetType().FullName);
        InitRewardGrid();
        OnUpdateInfo();
    }

    //初始化奖励显示区域
    void InitRewardGrid()
    {
        //读取表数据
        var moduledataInfo = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.MiShi);
        if (!string.IsNullOrEmpty(moduledataInfo.show_reward))
        {
            // Items are built only when the grid is empty, so reopening the window does not add
            // duplicates.
            if (g_ItemGridList.GetChildList().Count <= 0)
            {
                // Ids are '#'-separated: "101#abc#102" gives two items and one logged error. An
                // empty segment, such as the one after a trailing '#', also fails TryParse and
                // logs.
                List<string> temp = new List<string>(moduledataInfo.show_reward.Split('#'));
                temp.ForEach(s =>
                {
                    // id is declared inside the lambda, so each item's click handler captures its
                    // own id.
                    int id;
                    if (int.TryParse(s, out id))
                    {
                        table_item_model itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(id);
                        GameObject itemIns = Instantiate(s_ItemTemp);
                        itemIns.transform.parent = g_ItemGridList.transform;
                        itemIns.transform.localPosition = Vector3.zero;
                        itemIns.transform.localScale = Vector3.one;
                        itemIns.gameObject.SetActive(true);
                        UIEventListener.Get(itemIns.gameObject).onClick += delegate (GameObject obj) { CommonTools.ShowItemInfoWindow(id); };
                        //道具图片
                        UISprite icon = itemIns.GetComponent<UISprite>();
                        //品质框
                        UISprite quality = itemIns.transform.GetChild(0).GetComponent<UISprite>();

                        // The template's own sprite shows the item icon, and its first child's
                        // sprite shows the quality frame for the item's grade.
                        HKIconManager.SetImage(icon, HKAtlasDefine.ITEM_ICON_N, itemData.icon);
                        HKIconManager.SetImage(quality, HKAtlasDefine.ITEM_ICON_N, HKItemDefine.GetQualityImage(itemData.grade));
                    }
                    else
                    {
                        HKDebug.Error(string.Format("不存在id为{0}的物品", s), "HKDEBUG");
                    }
                });

                //动态滚动
                if (g_ItemGridList.GetChildList().Count > 6)
                {
                    // An existing TweenPosition is reused rather than adding a second one to the
                    // grid.
                    TweenPosition tween = g_ItemGridList.gameObject.GetComponent<TweenPosition>();
                    if (tween == null)
                    {
                        tween = g_ItemGridList.gameObject.AddComponent<TweenPosition>();
                    }
                    tween.from = new Vector3(421, 0, 0);
                    // With more than six items the strip slides left by 100 per extra item. Nine
                    // items run from x 421 to 421 - 3 * 100 = 121 and back, ping-ponging over 10
                    // seconds from the start position.
                    int to = 421 - (g_ItemGridList.GetChildList().Count - 6) * 100;
                    tween.to = new Vector3(to, 0, 0);
                    tween.duration = 10;
                    tween.style = UITweener.Style.PingPong;
                    tween.ResetToBeginning();
                }
            }
        }
        else
        {
            HKDebug.Error("ModuleOpen 不存在数据 id=" + (int)HKModuleDefine.moduleType.MiShi, "HKDEBUG");
        }

        // Runs on every open, even when the items already exist or the table had no rewards.
        g_ItemGridList.Reposition();
    }

    public override void OnUpdateInfo()
    {
        // Without a Map the labels keep whatever they last showed.
        if (HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map == null)
            return;

        // Shows the room level over a fixed 6 in grey; for example, level 3 shows "3/6".
        l_curLayer.text = (HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.CurrentRoomLevel.ToString() + "/6").ToGreyolor();
        l_MiShiTips.text = HKI18NDefine.MLMSTips1.ToGreyolor();
        CurrentLevel.SetValue(HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.CurrentRoomLevel.ToString());
        DiceNum.SetValue(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.queromitDiceTimes.ToString());
    }
    //引导
    public void GuideProgress(HKGuideBaseData _baseData)
    {
        
    }
    
    public void GuideClear()
    {
        
    }
}
