/*
 * Drives the wing detail panel for the wing selected in an HKUIWingMainView. A locked layout shows
 * the compose cost, and an unlocked layout shows current and next level properties plus the
 * upgrade cost. RefershData picks the layout from the wing's got state and fills it, then sets the
 * wearing flag and fight power. Button handlers read the same data field and either open an item
 * source tip when owned items fall short or send a compose or upgrade request. Clicks act on
 * whatever wing RefershData last stored in data.
 */
using System;
using UnityEngine;
using GameCoreLib;


public class HKUIWingInfoPart : HKUIWingPartBase
{
    public GameObject lockedGameObject;
    public GameObject unlockedGameObject;

    /// <summary>
    /// 翅膀解锁时候显示的那个翅膀图标（已获得）
    /// </summary>
    public HKUIWingItem wingItem;

    #region 解锁部分显示的控件
    //下一个界面
    public HKUIItem consumeItem_Uplevel;
    public UILabel currLevelTitle;
    public UILabel currLevelProTitles;
    public UILabel currLevelProValues;
    public UILabel nextLevelTitle;
    public UILabel nextLevelProTitles;
    public UILabel nextLevelProValues;
    public UIButton btnUpgradeLevel;
    public UILabel btnUplevelTitle;
    public UILabel addProText;
    public UILabel MaxLevelTips;
    public GameObject hasNextValueGo;
    public UILabel FullLevelTips;
    public GameObject NoFullLevelObj;
    public GameObject extraProWidget;
    public GameObject redDot;

    #endregion

    #region 未解锁部分显示的控件
    public HKUIWingGridItem lockedWingGridItem;
    //合成需要的物品
    public HKUIWingItem unlockWingItem;

    public HKUIWingGridItem unlockWingGridItem;

    public HKUIItem consumeItem;
    //激活合成按钮
    public UIButton activeGotBtn;
    public UILabel activeBtnTitle;

    public UILabel unlockBasePropertyNameLable;

    public UILabel unlockBasePropertyValueLabel;
    #endregion

    /// <summary>
    /// 战力
    /// </summary>
    public UILabel powerLabe = null;
    /// <summary>
    /// 当前穿戴
    /// </summary>
    public UIButton wearingFlag = null;

    /// <summary>
    /// 一个元素显示的数据
    /// </summary>
    public HKWingItemData data;

    public HKShowSuperTequanButton tequanBtn_power;




    public void Start()
    {
        // Upgrade and extra property clicks are wired here, while the activate button is wired in
        // InitData.
        EventDelegate.Add(btnUpgradeLevel.onClick,EventClick_BtnUpgradeLevel);
        // Assigning UIEventListener.onClick replaces any earlier click handler on that widget.
        UIEventListener.Get(extraProWidget.gameObject).onClick = EventClick_ShowPropertyWin;
    }

    public override void InitData()
    {
        base.InitData();
        EventDelegate.Add(activeGotBtn.onClick, EventClick_ActiveBtn);
    }

    public override void RefershData()
    {
        base.RefershData();

        // Requires parentWin to be an HKUIWingMainView; with no current wing the panel keeps
        // whatever it last showed.
        if (null == (parentWin as HKUIWingMainView).currWingItemData)
            return;

        data = (parentWin as HKUIWingMainView).currWingItemData;
        // Only UnGotState counts as locked; both owned states, WearingState included, use the
        // unlocked layout.
        SetWhichModelShow();
        if(data.GotState== HKWingItemData.WingGotState.UnGotState)
        {
            //未激活
            SetLockedDatas();
        }
        else 
        {
            //激活了
            SetUnlockDatas();
        }

        //是否穿戴
        if (HKWingItemData.WingGotState.WearingState == data.GotState)
        {
            // The wearing flag shows only in WearingState; the other owned state and the locked
            // state hide it.
            wearingFlag.gameObject.SetActive(true);
        }
        else
        {
            wearingFlag.gameObject.SetActive(false);
        }
        // Fight power is set in both layouts, after the layout-specific fields.
        SetFightPowerData();
    }

    /// <summary>
    /// 设置哪一个模块显示：解锁模块，未解锁模块
    /// </summary>
    private void SetWhichModelShow()
    {
        bool isLocked= data.GotState == HKWingItemData.WingGotState.UnGotState;
        lockedGameObject.gameObject.SetActive(isLocked);
        unlockedGameObject.gameObject.SetActive(!isLocked);
    }


    /// <summary>
    /// 针对解锁的翅膀：显示解锁的相关数据
    /// </summary>
    private void SetUnlockDatas()
    {
        wingItem.SetData(data);
        SetCurrLevelPro();
        SetNextLevelPro();

        addProText.text = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingExtraProByLevelAndId(data.Id, data.Level);

        SetConsumeItem();
        lockedWingGridItem.SetOtherViewGridShow(data);
        //红点
        redDot.SetActive(HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().IsOneWingCanUplevel(data.Id));

        //已激活的 升一级按钮的文字
        table_wing_level wingLevelData = DataBaseManager<HKWingLevelManager, table_wing_level>.GetInstance().GetWingLevelDataByKey(data.Id, data.Level);
        // The button gets the get-item title when the level row's cost exceeds the owned count,
        // e.g. 5 needed with 3 owned; otherwise, or when no row exists for this level, it gets the
        // upgrade title.
        if (null != wingLevelData)
        {
            int haveNum = CommonTools.GetHaveNum(wingLevelData.item_id);
            //需求数量大于拥有数量，则获取道具
            if (wingLevelData.item_num > haveNum)
            {
                btnUplevelTitle.text = HKI18NDefine.GotBtnTitle;
            }
            else
            {
                btnUplevelTitle.text = HKI18NDefine.UpLevelBtnTitle;
            }
        }
        else
        {
            btnUplevelTitle.text = HKI18NDefine.UpLevelBtnTitle;
        }
    }

    /// <summary>
    /// 设置当前等级属性
    /// </summary>
    private void SetCurrLevelPro()
    {
        currLevelTitle.text = string.Format("Lv.{0}", data.Level);
        //属性类型-属性值
        string levelProString = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingBaseProByLevelAndId(data.Id, data.Level);
        // The property string has the form name_value and is split on the underscore into title
        // and value; an empty string leaves both labels with their previous text.
        if (!string.IsNullOrEmpty(levelProString))
        {
            string[] levelStrArray = levelProString.Split('_');
            currLevelProTitles.text = levelStrArray[0];
            // The value is wrapped in NGUI color tags, closed by [-].
            currLevelProValues.text = string.Format("[99ade5]{0}[-]", levelStrArray[1]);
        }
    }

    /// <summary>
    /// 设置下一级的属性
    /// </summary>
    private void SetNextLevelPro()
    {
        // Max level is inferred from the table: no row for Level + 1 means the wing cannot rise
        // further, so the next-level block is hidden.
        bool isMaxLevel = true;
        table_wing_level nextWingLevelData = DataBaseManager<HKWingLevelManager, table_wing_level>.GetInstance().GetWingLevelDataByKey(data.Id, data.Level + 1);
        if (null != nextWingLevelData)
        {
            isMaxLevel = false;
            nextLevelTitle.text = string.Format("Lv.{0}", data.Level + 1);
            //属性类型-属性值
            string nextLevelProString = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingBaseProByLevelAndId(data.Id, data.Level + 1);

            if (!string.IsNullOrEmpty(nextLevelProString))
            {
                string[] levelStrArray = nextLevelProString.Split('_');
                nextLevelProTitles.text = levelStrArray[0];
                nextLevelProValues.text = string.Format("[1ecd9b]{0}[-]", levelStrArray[1]);
            }
        }


        SetIsFullLevelShow(isMaxLevel);
    }

    /// <summary>
    /// 设置是否到达满级时候的显示
    /// </summary>
    /// <param name="_isFullLevel"></param>
    private void SetIsFullLevelShow(bool _isFullLevel)
    {
        // Two pairs toggle in opposition: the next-level value and cost objects show below max
        // level, and the two max-level tips show at max.
        hasNextValueGo.gameObject.SetActive(!_isFullLevel);
        NoFullLevelObj.gameObject.SetActive(!_isFullLevel);

        MaxLevelTips.gameObject.SetActive(_isFullLevel);
        FullLevelTips.gameObject.SetActive(_isFullLevel);
    }



    private void SetConsumeItem()
    {
        // Upgrade cost comes from the current level's row, i.e. the price of going from Level to
        // Level + 1; with no row the cost item keeps its previous contents.
        table_wing_level wingLevelData = DataBaseManager<HKWingLevelManager, table_wing_level>.GetInstance().GetWingLevelDataByKey(data.Id, data.Level);

        if (null != wingLevelData)
        {
            consumeItem_Uplevel.SetData((int)wingLevelData.item_id, 
                CommonTools.HKUIItemType.ShowAutoTip, 
                HKUIDefine.WindowType.WingWindow);
            consumeItem_Uplevel.SetLabelContrastNeedNum(wingLevelData.item_num);
        }
    }

    /// <summary>
    /// 统一设置战力显示
    /// </summary>
    private void SetFightPowerData()
    {
        // The power label shows data.FightPowerValue unformatted.
        powerLabe.text = data.FightPowerValue.ToString();

        //超强特权
        tequanBtn_power.RefershDes();
    }

    #region  未解锁的翅膀：一些数据、显示
    #region 设置未解锁信息相关的
    /// <summary>
    /// 针对未解锁翅膀的显示
    /// </summary>
    private void SetLockedDatas()
    {
        //已获得图标
        unlockWingItem.SetData(data);
        unlockWingGridItem.SetOtherViewGridShow(data);
        SetConsumeItemData();
        SetActiveBtnTitle();
        SetUnlockBasicProperty();
    }

    /// <summary>
    /// 设置合成消耗
    /// </summary>
    private void SetConsumeItemData()
    {
        // Compose cost comes from the wing's own config fields compose_item_id and
        // compose_item_num, not from the level table.
        consumeItem.SetData((int)data.Data.compose_item_id,CommonTools.HKUIItemType.ShowAutoTip,HKUIDefine.WindowType.WingWindow);
        consumeItem.SetLabelContrastNeedNum(data.Data.compose_item_num);
    }

    /// <summary>
    /// 设置激活按钮上面的标题
    /// </summary>
    private void SetActiveBtnTitle()
    {
        // Compared against data.ChipNum rather than a bag count; e.g. 30 needed with 12 held shows
        // the get-item title.
        if (data.Data.compose_item_num > data.ChipNum)
        {
            activeBtnTitle.text = HKI18NDefine.GotBtnTitle;
        }
        else
        {
            activeBtnTitle.text = HKI18NDefine.ActiveBtnTitle;
        }
    }

    /// <summary>
    /// 设置解锁初始基础属性
    /// </summary>
    private void SetUnlockBasicProperty()
    {
        // Level 1 properties are shown as the stats gained on unlock; the labels are set only when
        // the split yields exactly a name and a value.
        string[] unlockProString = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingBaseProByLevelAndId(data.Id, 1).Split('_');
        if (unlockProString.Length == 2)
        {
            unlockBasePropertyNameLable.text = unlockProString[0];
            unlockBasePropertyValueLabel.text = unlockProString[1];
        }
    }
    #endregion
    #endregion

    #region UI事件
    //激活/合成按钮
    private void EventClick_ActiveBtn()
    {
        // UIButton.current is the button whose onClick is firing, so this check keeps the handler
        // to activeGotBtn.
        UIButton button = UIButton.current;
        if (button == activeGotBtn)
        {
            // Same shortfall test as SetActiveBtnTitle, so the button's title and its action
            // agree.
            if (data.Data.compose_item_num > data.ChipNum)
            {
                //如果道具数量不足，则调用界面外的tips
                CommonTools.ShowItemFromTip(data.Data.compose_item_id, data.Data.compose_item_num, HKUIDefine.WindowType.WingWindow);
            }
            else
            {
                if (null != data)
                {
                    HKRequestManager.getInstance().RequestWingCompound(data.Id);
                }
                
            }
        }
    }

    //提升等级
    private void EventClick_BtnUpgradeLevel()
    {
        UIButton button = UIButton.current;
        // Acts only for btnUpgradeLevel, and returns silently while the wing upgrade module is
        // closed.
        if (button == btnUpgradeLevel)
        {
            //判断功能是否开启
            if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.ChibangShengji))
                return;
            if (null != data)
            {
                       
                //上限为等级10倍,当前显示等级大于最高等级的10倍时无法继续提升
                if (data.Level >= HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level * HKGameParam.wing_level_rate_limit)
                {
                    // The cap is hero level times wing_level_rate_limit: hero level 20 with a rate
                    // of 10 gives 200, so a wing at level 200 gets this tip and sends no request.
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format(HKI18NDefine.WingLevelCannotUp, HKGameParam.wing_level_rate_limit));
                    return;
                }
                // Same row and shortfall test as the title set in SetUnlockDatas; with no row for
                // this level nothing happens.
                table_wing_level wingLevelData = DataBaseManager<HKWingLevelManager, table_wing_level>.GetInstance().GetWingLevelDataByKey(data.Id, data.Level);
                if (null != wingLevelData)
                {
                    //获得拥有道具的数量，小于道具需求数量则弹出tips，否则提升等级
                    int haveNum = CommonTools.GetHaveNum(wingLevelData.item_id);
                    
                    //需求数量大于拥有数量，则获取道具
                    if (wingLevelData.item_num > haveNum)
                    {
                        CommonTools.ShowItemFromTip(wingLevelData.item_id, wingLevelData.item_num, HKUIDefine.WindowType.WingWindow);
                    }
                    else
                    {
                        // Reached only when the module, cap and cost checks all pass.
                        HKRequestManager.getInstance().RequestWingUpgradeLevel(data.Id);
                    }
                }
            }
        }
    }

    //查看属性界面
    private void EventClick_ShowPropertyWin(GameObject go)
    {
        // Opens the property view through the parent's window, passing a null argument.
        parentWin.winParent.ShowPropertyView(null);
    }

    #endregion
}
