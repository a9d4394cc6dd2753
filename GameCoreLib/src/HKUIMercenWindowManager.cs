/*
 * Main mercenary window, hosting the mercenary list, the detail and 3D model panels, and tabs for
 * detail, resonance and group. The panels read the selected entry from
 * HKMercenNetData.currMercensListItemData. ShowMercenDetailinfo pushes that entry into both panels
 * and recomputes the tab red dots. The resonance and group tabs open child windows through
 * HKMercenNetData.OpenChildWin once their checks pass, and the detail tab closes those two windows
 * again.
 */
using GameCoreLib;
using System.Collections.Generic;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MercenWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIMercenWindowManager : HKUIWindowBase, HKGuideCommpant
{
    public HKTreaSureManager treaSureManagerWin;
    public UIButton btnClose;
    public HKShowSuperTequanButton tequanBtn_power;


    public HKUIMercensList mercensList;

    /// <summary>
    /// 详细属性
    /// </summary>
    public HKUIMercenDetailInfoUI detailInfoUI;

    public HKUIMercen3dModelUI mercen3dModelUI;

    public HKUIMenuItem menuItemDetail;
    public HKUIMenuItem menuItemResonance;
    public HKUIMenuItem menuItemGroup;



    private void Awake()
    {
        // Registers with the guide manager under this class's full type name, then wires the close
        // button and the three tabs.
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, this.gameObject, this.GetType().FullName);

        EventDelegate.Add(btnClose.onClick, OnBtnClick);
        AddTabButton(menuItemDetail);
        AddTabButton(menuItemResonance);
        AddTabButton(menuItemGroup);

        // Clearing first leaves exactly gold, fenzuan and diamond in the currency bar, whatever
        // the list held before.
        treaSureManagerWin.treasureDefineList.Clear();
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);

        treaSureManagerWin.Refresh();

        tequanBtn_power.Des = HKI18NDefine.FanHuanDes4;
    }



    private void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == btnClose)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MercenWindow, true);
        }
    }

    /// <summary>
    /// 页签切换推送
    /// </summary>
    /// <param name="_menuClickItem"></param>
    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        // The resonance tab needs the selected mercenary to be obtained; otherwise it shows a tip
        // and opens nothing.
        if (_menuClickItem.moduleType == HKModuleDefine.moduleType.MercenResonance)
        {
            if(!mercensList.CurrMercenItemIsGet())
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Activate mercenary first", 0);
            }
            else
            {
                HKMercenNetData.OpenChildWin(HKModuleDefine.moduleType.MercenResonance, null);
            }
        }
        else if(_menuClickItem.moduleType==HKModuleDefine.moduleType.Mercen)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MercenResonanceWindow, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MercenGroupWindow, true);
        }
        else if(_menuClickItem.moduleType==HKModuleDefine.moduleType.MercenGroup)
        {
            //检测是否有关联性
            int currMercenId = HKMercenNetData.GetInstance().currMercensListItemData.mercenData.mercen_id;

            List<table_mercen_group> dataList = DataBaseManager<HKMercenGroupManager, table_mercen_group>.GetInstance().GetDatasByMercenId(currMercenId);
            if (dataList.Count == 0)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("This mercenary has no link", 0);
                return;
            }

            HKMercenNetData.OpenChildWin(HKModuleDefine.moduleType.MercenGroup, null);
        }
    }


    

    public override void OnOpen()
    {
        base.OnOpen();

        CheckModuleOpen();
        SetTitle(HKModuleDefine.moduleType.Mercen);

        tequanBtn_power.RefershDes();
        
        // Opening always starts on the detail tab.
        menuItemDetail.ChangeSelected(true);
        



        // Each panel receives this window before mercensList.SetData fills the list, so they
        // already hold their parent while the list is populated.
        detailInfoUI.InitData(this);
        mercensList.InitData(this);
        mercen3dModelUI.InitData(this);

        mercensList.SetData();
    }

    public override void OnClose()
    {
        base.OnClose();
        // Hides the 3D model, then refreshes the hero's following mercenary and the city mercenary
        // tips, and closes any level-up effect window.
        mercen3dModelUI.Hide();

        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RefreshFollowMercen();
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MercenShowTips();

        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonUpLevelEffect, true);
    }

            /// <summary>
            /// 显示佣兵详细属性
            /// </summary>
            public void ShowMercenDetailinfo()
        {
            // Both panels and both red dots read the same current entry, so they stay in step for
            // one selection.
            detailInfoUI.Show(HKMercenNetData.GetInstance().currMercensListItemData);
            mercen3dModelUI.Show(HKMercenNetData.GetInstance().currMercensListItemData);

            SetMenuItemResonance(HKMercenNetData.GetInstance().currMercensListItemData);
            SetMenuItemGroup(HKMercenNetData.GetInstance().currMercensListItemData);
        }


        /// <summary>
        /// 设置佣兵共鸣红点
        /// </summary>
        /// <param name="_model"></param>
        private void SetMenuItemResonance(HKUIMercensListItemModel _model)
        {
            // Unowned mercenaries never show the resonance red dot; for owned ones,
            // HKMercenRedManager decides from mercenBaseData.
            if(!_model.IsGet)
            {
                //没有获得该佣兵
                menuItemResonance.ShowRed(false);
                return;
            }

            menuItemResonance.ShowRed(HKMercenRedManager.GetInstance().MercenResonanceSingleTip(_model.mercenBaseData));
        }

        private void SetMenuItemGroup(HKUIMercensListItemModel _model)
        {
            // Same rule as the resonance dot, checked with the group red-dot test.
            if (!_model.IsGet)
            {
                //没有获得该佣兵
                menuItemGroup.ShowRed(false);
                return;
            }

            menuItemGroup.ShowRed(HKMercenRedManager.GetInstance().MercenGroupBySingleTip(_model.mercenBaseData));
        }

        #region 引导相关

        public void GuideClear()
        {

        }

        public void GuideProgress(HKGuideBaseData _baseData)
        {
        }

        #endregion
    }
