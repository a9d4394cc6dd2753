/*
 * Modal popup for a stage rise. On open it schedules its own close after 3 seconds, then shows the
 * current stage's icon, name and star row from HKSaijiDataManager. A full-screen button closes it
 * early.
 */
using UnityEngine;
using GameCoreLib;
using System.Collections.Generic;

/// <summary>
/// y逻辑文件
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SaijiStageUpWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUISaijiStageUpWindow : HKUIWindowBase
{
    public GameObject fullCloseBtn;

    public List<HKUISaijiStarItem> startList = new List<HKUISaijiStarItem>();

    public UISprite stageIcon;

    public UILabel stageName;

    private static HKToolsUtil.DelayExecuteHandle closeHandle;

   
    void Start () 
	{
        UIEventListener.Get(this.fullCloseBtn).onClick = EventClick_FullCloseBtn;
    }


    public override void OnOpen()
    {
        base.OnOpen();
        //3秒后关闭
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(3, ()=>
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SaijiStageUpWindow, true);
        });
        SetData();
    }


    public void SetData()
    {
        var stageData = HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().CurrSeasonData;
        if(stageData != null)
        {
            HKIconManager.SetImage(this.stageIcon, HKAtlasDefine.Season_N, stageData.icon);
            this.stageName.text = stageData.stage_name_i18n;

            // A current stage id of 0 gives 6 stars; otherwise the count is the record's
            // sub_stage. A record with sub_stage 0 overrides either value to 0.
            int currStar = 0;

            if (HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().CurrStageId == 0)//玩家达到王者
            {
                currStar = 6;
            }
            else
            {
                currStar = stageData.sub_stage;
            }

            //王者不显示星星
            if(stageData.sub_stage == 0)
            {
                currStar = 0;
            }

            // Walks the stars from last to first and marks star i (1-based) selected when i is at
            // least currStar. With 5 stars and currStar 3, stars 3 to 5 are marked and stars 1 and
            // 2 cleared; currStar 0 marks all, and currStar 6 marks none.
            for (int i = this.startList.Count; i > 0; --i)
            {
                if (i >= currStar)
                {
                    startList[i-1].SetData(true);
                }
                else
                {
                    startList[i - 1].SetData(false);
                }
            }
        }
    }

    void EventClick_FullCloseBtn(GameObject _go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SaijiStageUpWindow, true);
    }

}
