/*
 * Builds the daily rebate modal. On open it clears the manager's noOpenWin flag, sends the
 * progress update event for this module, and then fills three areas in order. The left area shows
 * the text and 3D model of the next extra reward after currReceiveDay. The top area lays out one
 * box per extra reward along a progress slider. The content area shows today's top-up progress and
 * one cell per day in a scrolled grid. Box and day cells are pooled in two lists and reused on
 * every refresh, and surplus cells are hidden. A click requests a claim when the receive type is 2
 * and shows reward info otherwise.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using CatLib;
using GameCoreLib;

using ElnoDex;



[HKUITypeDefine(WindowType = HKUIDefine.WindowType.DailyRebateWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIDailyRebateWindow: HKUIWindowBase {

     
    public HKUINativeComponent show3dModel; 
    public ParticleSystem effectBG;
    public UILabel labelDes1;
    public UILabel labelDes2;

    public UISlider sliderTopProgress;
    public UIGrid DailyRebateBoxGrid;
    public GameObject itemPre;


    public UILabel labelRechargeDes;
    public UILabel labelRechargeProgress;
    public UIGrid grid;
    public GameObject itemPrefab;

    /// <summary>
    /// The pools only grow. Entry i is reused for row i on each refresh, and its click listener is
    /// added once, when the cell is created.
    /// </summary>
    private List<HKUIDailyRebateBoxItem> itemBoxList = new List<HKUIDailyRebateBoxItem>();
    private List<HKUIDailyRebateItem> itemList = new List<HKUIDailyRebateItem>();
     

    public override void OnOpen() {
        base.OnOpen();

        HKSingletonMonoBehaviour<HKDailyRebateDataManager>.GetInstance().noOpenWin = false;
        
        App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Recharge_Wonderful_Activity_Progress_Update_Event, HKModuleDefine.moduleType.WA_DailyRebate );

        SetData();


    }
    public override void OnClose() {
        base.OnClose();
    }


    /// <summary>
    /// Repeated calls reuse the pooled cells, so they do not create duplicates.
    /// </summary>
    public void SetData() {
        SetLeftData();
        SetTopData();
        SetContentData();
    }
    

    
    private void SetLeftData() {

        table_day_rebate nextExtRewardData = DataBaseManager<HKDayRebateManager, table_day_rebate>.GetInstance().GetNextExtRewardData( 
                                                        HKSingletonMonoBehaviour<HKDailyRebateDataManager>.GetInstance().currReceiveDay 
                                                     );

        labelDes1.text = nextExtRewardData.desc_1_i18n;
        labelDes2.text = nextExtRewardData.desc_2_i18n;


        // ui_position, ui_scale and ui_angle first pass through ParseStrForOcc. Position and angle
        // are then split on '#' into Vector3 values. Scale is parsed with the invariant culture,
        // so a '.' decimal reads the same in every locale.
        var pos = CommonTools.parseParamVector3(  CommonTools.ParseStrForOcc(nextExtRewardData.ui_position), '#');

        GameObject roleModel = CommonTools.GetRoleModelOrModelObj(nextExtRewardData.avatar); 
        if (null != roleModel) {
            // The release callback destroys the model object; no field keeps a reference to it.
            show3dModel.SetNativeModel(roleModel, NativeModelType.RoleModel,
                                            (GameObject o) => {
                                                GameObject.Destroy(o);
                                            }).SetLocalScale(float.Parse(CommonTools.ParseStrForOcc(nextExtRewardData.ui_scale), System.Globalization.CultureInfo.InvariantCulture))
                                            .SetLocalPos(pos)
                                            .SetLocalEulerAngles(CommonTools.parseParamVector3(CommonTools.ParseStrForOcc(nextExtRewardData.ui_angle), '#'))
                                            .SetDrag(false);
        }

        // Keeps the effect's x and y and sets its z to the model's z plus 500. For example, a
        // pos.z of -200 puts the effect at z 300.
        effectBG.transform.localPosition = new Vector3(effectBG.transform.localPosition.x, effectBG.transform.localPosition.y, pos.z + 500);
    }


    
    private void SetTopData() {

        List<table_day_rebate>  extRewards = DataBaseManager<HKDayRebateManager, table_day_rebate>.GetInstance().GetExtRewardsAll();
        SetExtRewardItems(extRewards);
    }


    /// <summary>
    /// maxDoneIndex holds the index of the highest day_count at or below currReceiveDay; it is a
    /// float so the fill-width math stays in float.
    /// </summary>
    private void SetExtRewardItems( List<table_day_rebate> _extRewards ) {

        var maxDoneDayCount = 0;
        float maxDoneIndex = 0;
        int sliderWidth = sliderTopProgress.backgroundWidget.width;

        for (int i = 0; i < _extRewards.Count; i++) {
           
            var rdata = _extRewards[i];

            HKUIDailyRebateBoxItem item = null;
            if ( itemBoxList.Count > i ) {
                item = itemBoxList[i];
            } else {
                GameObject go = GameObject.Instantiate(itemPre) as GameObject;
                item = go.GetComponent<HKUIDailyRebateBoxItem>();
                itemBoxList.Add(item);

                UIEventListener.Get(item.gameObject).onClick += OnItemBoxClick;
            }

            // Rows need not be sorted: the largest reached day_count wins, not the last one
            // reached.
            if( HKSingletonMonoBehaviour<HKDailyRebateDataManager>.GetInstance().currReceiveDay >= rdata.day_count  ) {
                if( maxDoneDayCount < rdata.day_count  ) {
                    maxDoneDayCount = rdata.day_count;
                    maxDoneIndex = i;
                }                
            }

            // The parent is set before the local position and scale are reset, so both are
            // relative to the grid.
            item.transform.parent = DailyRebateBoxGrid.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = Vector3.one;
            item.gameObject.SetActive(true);

             
 
            item.SetData(rdata);
            item.name = rdata.day_count.ToString();

        
        }

        if (itemBoxList.Count > _extRewards.Count) {
            for (int i = _extRewards.Count; i < itemBoxList.Count; i++) { 
                itemBoxList[i].gameObject.SetActive(false);
            }
        }

         
        // Spreads the boxes so the first and last sit at the slider's ends. With a width of 600
        // and 5 rewards, cellWidth is 600 / 4 = 150.
        DailyRebateBoxGrid.cellWidth = (float)sliderWidth / ( _extRewards.Count - 1 );
        DailyRebateBoxGrid.Reposition();


        if ( maxDoneDayCount > 0 ) {
            // The fill reaches the last reached box. With maxDoneIndex 2, cellWidth 150 and a grid
            // x of 10, the width is 310 + 22 = 332.
            sliderTopProgress.foregroundWidget.width = (int)(maxDoneIndex * DailyRebateBoxGrid.cellWidth + DailyRebateBoxGrid.transform.localPosition.x) + 22;
        } else {
            sliderTopProgress.foregroundWidget.width = 0;
        }



    }



    private void OnItemBoxClick(GameObject _go) {
        

        HKUIDailyRebateBoxItem item =_go.GetComponent<HKUIDailyRebateBoxItem>();

        // Extra boxes use GetExtReceiveType. Type 2 sends a claim for that day_count; any other
        // type opens the ext_rewards list.
        int currType = HKSingletonMonoBehaviour<HKDailyRebateDataManager>.GetInstance().GetExtReceiveType(item.GetCurrData());
        
         
        if ( currType == 2  ) {

            HKRequestDailyRebateManager.RequestReceiveBox(item.GetCurrData().day_count);
        } else {

            CommonTools.ShowAwardListWin("Rewards info", item.GetCurrData().ext_rewards);
            
        }

       
    }

    

    private void SetContentData() {

        // {0} is the required daily amount from HKGameParam, {1} is the text color and {2} is the
        // amount's color.
        labelRechargeDes.text = String.Format("[{1}]Daily accumulated Top-up [{2}]${0}[-] can receive Top-up Check-in rewards"
                                            , HKGameParam.day_rebate_count, HKFontColorDefine.H_99ADE5,HKFontColorDefine.H_E9E5B9);

        float  completedYuanNum = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().rechargeDayMoney;
        string rpColor = HKFontColorDefine.H_D53448;
        // Progress is capped at the target, and its color changes from H_D53448 to H_1ECD9B once
        // the target is reached. With a target of 30 and 45 recharged, the label reads 30/30.
        if( completedYuanNum >= HKGameParam.day_rebate_count ) {

            completedYuanNum = HKGameParam.day_rebate_count;

            rpColor = HKFontColorDefine.H_1ECD9B;
        }

        labelRechargeProgress.text = String.Format("[{2}]{0}/{1}", completedYuanNum, HKGameParam.day_rebate_count, rpColor);
        
         

        SetContentGrid();
    }


    private void SetContentGrid() {

        HKUIDailyRebateItem lastReceiveItem =null;
        HKUIDailyRebateItem firstItem = null;
        List<table_day_rebate> dataList   = DataBaseManager<HKDayRebateManager, table_day_rebate>.GetInstance().GetDataAll();

        for (int i = 0; i < dataList.Count; i++) {
            var rdata = dataList[i];

            HKUIDailyRebateItem item = null;
            if ( itemList.Count > i ) {
                item = itemList[i];
            } else {
                GameObject go = GameObject.Instantiate(itemPrefab) as GameObject;
                item = go.GetComponent<HKUIDailyRebateItem>();
                itemList.Add(item);
                
                UIEventListener.Get(item.gameObject).onClick += OnItemClick;
            }
            
            item.name = rdata.day_count.ToString();

            

            item.transform.parent = grid.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = Vector3.one;
            item.gameObject.SetActive(true);

             
 
            item.SetData(rdata);

            if( null == firstItem) {
                firstItem = item;
            }

            // The cell whose day_count equals currReceiveDay is scrolled to after layout; if no
            // cell matches, the first cell is used.
            if( rdata.day_count == HKSingletonMonoBehaviour<HKDailyRebateDataManager>.GetInstance().currReceiveDay ) {
                lastReceiveItem = item;
            }
        }

        if (itemList.Count > dataList.Count) {
            for (int i = dataList.Count; i < itemList.Count; i++) { 
                itemList[i].gameObject.SetActive(false);
            }
        }


        // Reposition runs before scrolling so the target cell already has its final position.
        grid.Reposition();

        if (  lastReceiveItem != null ) {

            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().GotoScrollIViewtemPosition( lastReceiveItem.gameObject) ;

        } else {
            
            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().GotoScrollIViewtemPosition(firstItem.gameObject);
        }

        

    }


    
    private void OnItemClick(GameObject _go) {

        

        HKUIDailyRebateItem item = _go.GetComponent<HKUIDailyRebateItem>();

        // Type 2 requests that day's reward by day_count; other types show info for the cell's
        // first reward item.
        int currType = HKSingletonMonoBehaviour<HKDailyRebateDataManager>.GetInstance().GetReceiveType( item.GetCurrData() );
        
         
        if ( currType == 2  ) {

            HKRequestDailyRebateManager.RequestReceive(item.GetCurrData().day_count);
        } else {
            CommonTools.ShowItemInfoWindow( item.GetItemId());
        }
        
    }







}
