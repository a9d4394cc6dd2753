/*
 * Holds the event's shared state as a singleton: huodongID, libaoZhuangTai, claimed reward ids,
 * per-model progress counts, rank names and the derived nowJifen. InitModel and UpDataModelState
 * fill the progress, and GetNowJifen derives nowJifen from it. The red-point checks compare
 * nowJifen with the reward rows of huodongID, so they are only current after GetNowJifen has run.
 * The Refersh methods push this state into the event window and do nothing while that window is
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKGrandEventManager : HKSingletonInst<HKGrandEventManager>
{
    public int huodongID = -1;
    public int libaoZhuangTai = -1;
    public List<int> hasReceiveId = new List<int>();
    public Dictionary<int, int> modelJindu = new Dictionary<int, int>();
    public bool isOpenGrandEvent = false;
	public int CountDown;
	public System.DateTime receiveDT;
	public Dictionary<int,string> rankDic = new Dictionary<int, string> ();

	public int nowJifen;

	/// <summary>
	/// Returns CountDown minus CommonTools.GetLastSecond(receiveDT), floored at zero; for example,
	/// 3600 and 600 give 3000, while 3600 and 4000 give 0.
	/// </summary>
	public long GetCountDown(){
		var tmp = 0L;
		if (CountDown-CommonTools.GetLastSecond (receiveDT) >= 0) {
			tmp = CountDown - CommonTools.GetLastSecond (receiveDT);
		}
		return tmp;
	}

    /// <summary>
    /// Sets progress to 0 for every model row; model_id values must be unique in the table, because
    /// Dictionary.Add throws on a repeated key.
    /// </summary>
    public void InitModel()
    {
        modelJindu.Clear();
        var list = DataBaseManager<ActivityFestivalScoreModelManager, table_activity_festival_score_model>.GetInstance().GetAllData();
        if(list.Count>0){
            foreach(var item in list){
                modelJindu.Add(item.model_id,0);
            }
        }
    }

    /// <summary>
    /// Overwrites one model's progress, adding the key if InitModel did not create it.
    /// </summary>
    public void UpDataModelState(int modelId,int num){
        if(modelJindu.Keys.Contains(modelId)){
            modelJindu[modelId] = num;
        }else{
            modelJindu.Add(modelId,num);
        }
    }

    /// <summary>
    /// Sums socre_add × progress over all models; for example, socre_add 10 at progress 3 plus
    /// socre_add 5 at progress 4 gives 30 + 20 = 50. Models missing from the table add nothing.
    /// </summary>
    public void GetNowJifen(){
        nowJifen = 0;
        if(modelJindu.Count>0){
            foreach(var item in modelJindu){
                var data = DataBaseManager<ActivityFestivalScoreModelManager, table_activity_festival_score_model>.GetInstance().GetDataByModelId(item.Key);
                if(data!=null){
                    nowJifen += data.socre_add  *  item.Value;
                }
            }
        }
    }

    /// <summary>
    /// True as soon as any reward row of huodongID has a score at or below nowJifen and an id not
    /// yet in hasReceiveId.
    /// </summary>
    public bool IsShowJiFenRedPoint(){
        bool tmp = false;
        var list = DataBaseManager<ActivityFestivalScoreRewardManager, table_activity_festival_score_reward>.GetInstance().GetDataById(huodongID);
        foreach(var item in list){
            if(item.score <= nowJifen && !hasReceiveId.Contains(item.id)){
                tmp = true;
                break;
            }
        }
        return tmp;
    }

	/// <summary>
	/// Same reward check as IsShowJiFenRedPoint, but it is also true whenever libaoZhuangTai is 1,
	/// the state in which the package panel enables its receive button.
	/// </summary>
	public bool MainUIShowRedPoint(){
		bool tmp = false;
		var list = DataBaseManager<ActivityFestivalScoreRewardManager, table_activity_festival_score_reward>.GetInstance().GetDataById(huodongID);
		if (libaoZhuangTai == 1)
			tmp = true;
		if (!tmp) {
			foreach (var item in list) {
				if (item.score <= nowJifen && !hasReceiveId.Contains (item.id)) {
					tmp = true;
					break;
				}
			}
		}

		return tmp;
	}

	/// <summary>
	/// Redraws the package panel and the window's top red points, then the main-city red point; a
	/// closed window skips all of these, the city check included.
	/// </summary>
	public void RefershPackageUI(){
		if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ShengDianHuoDongWindow))
			return;
		var temp = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.ShengDianHuoDongWindow,false).GetComponent<HKUIGrandEventWindow>();
		if (null != temp) {
			temp.packageUI.SetData ();
			temp.ReferTopRedPoint ();
		}
		HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckGrandEventRedPoint();
	}

	/// <summary>
	/// Same flow as RefershPackageUI, but for the list panel.
	/// </summary>
	public void RefershJifenUI(){
		if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ShengDianHuoDongWindow))
			return;
		var temp = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.ShengDianHuoDongWindow,false).GetComponent<HKUIGrandEventWindow>();
		if (null != temp) {
			temp.jifenUI.SetData ();
			temp.ReferTopRedPoint ();
		}
		HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckGrandEventRedPoint();
	}

	/// <summary>
	/// Refreshes only the rank panel and updates no red point.
	/// </summary>
	public void RefershRankingUI(){
		if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ShengDianHuoDongWindow))
			return;
		var temp = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.ShengDianHuoDongWindow,false).GetComponent<HKUIGrandEventWindow>();
		if (null != temp) {
			temp.rankUI.Refersh();
		}
	}

	public void CloseGrandEvent(){
		if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ShengDianHuoDongWindow))
			return;
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow (HKUIDefine.WindowType.ShengDianHuoDongWindow,true);
	}
}
