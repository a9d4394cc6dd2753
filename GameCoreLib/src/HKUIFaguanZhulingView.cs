/*
 * Shows one stage page of zhuling entries with power, per-draw costs, a tip line, a max-level
 * panel and paging arrows, and sends one-time or ten-time zhuling requests for that stage.
 * RefershData sets firstOpen so the page jumps to the data manager's current unlock stage.
 * EventRefershData and the arrow buttons keep the page already chosen. SetData must build the list
 * first, because that step settles currStagePageId, which the max-level and arrow checks then
 * read. A global exp-fly event string makes floating numbers rise from the matching entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class HKUIFaguanZhulingView : HKUIFaguanBaseView {
	public UIGrid zhulingGrid;//阵灵列表
	public GameObject zhulingItemClone;
	public UILabel powerFightLabel;//战力
	public UILabel tipsLabel;//效果描述
	public HKUIItem item01;
    public HKUIItem item02;
	public UIButton zhulingBtn;//阵灵
	public UIButton zhulingShiciBtn;//阵灵10次
	public UIButton nextBtn;//下一页按钮
	public UIButton preBtn;//上一页按钮
	public GameObject notMaxObj;//没有满级
	public GameObject maxObj;//全部满级

	//当前阶段id
	private int currStagePageId = -1;
	//第一次打开设置 true
	private bool firstOpen = false;

	//每次消耗数
	private int perCount = 1;
	//10抽消耗数
	public int tenCount = 10;

    void Start () {
		EventDelegate.Add(zhulingBtn.onClick, EventClick_ZhulingBtn);
		EventDelegate.Add(zhulingShiciBtn.onClick, EventClick_ZhulingShiciBtn);
		EventDelegate.Add(preBtn.onClick, EventClick_PreBtn);
		EventDelegate.Add(nextBtn.onClick, EventClick_NextBtn);
	}

    //刷新界面
    override public void RefershData() {
		base.RefershData();
        firstOpen = true;

		SetData ();
    }

	//界面内刷新
	override public void EventRefershData() {
		firstOpen = false;
		SetData ();
	}

	/// <summary>
	/// Listens for exp-fly strings so rewards can float above the right entry.
	/// </summary>
	override public void RegisterEvent(){
		base.RegisterEvent ();
		HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<string>(this, HKDispatcherEventDefine.FaguanZhulingExpFly, EventShow_ExpFly);
	}

	//设置数据
	private void SetData(){
		//阵灵列表
		SetZhulingListData ();
		//战力
		powerFightLabel.text = HKZhulingDataManager.GetInstance().GetPowerValue ().ToString();

		//阵灵1次
		item01.SetData (HKZhulingDataManager.GetInstance ().ConsumeId, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.FaguanWindow);
        item01.SetLabelContrastNeedNum(perCount);

		//阵灵10次
		item02.SetData (HKZhulingDataManager.GetInstance ().ConsumeId, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.FaguanWindow);
        item02.SetLabelContrastNeedNum(tenCount);
		//提示labe
		tipsLabel.text = HKZhulingDataManager.GetInstance ().GetNextTipLabel ();

		//阵灵当前阶段是否达到满级
		if(HKZhulingDataManager.GetInstance().HasAllMaxLevelByStage(currStagePageId)){
			maxObj.SetActive (true);
			notMaxObj.SetActive (false);
		}else{
			maxObj.SetActive (false);
			notMaxObj.SetActive (true);
		}
		//前面箭头是否可见
		if (HKZhulingDataManager.GetInstance ().GetPreStageNum (currStagePageId) == -1) {
			preBtn.gameObject.SetActive (false);
		}else{
			preBtn.gameObject.SetActive (true);
		}
		//后面箭头是否可见
		if (HKZhulingDataManager.GetInstance ().GetNextStageNum (currStagePageId) == -1) {
			nextBtn.gameObject.SetActive (false);
		}else{
			nextBtn.gameObject.SetActive (true);
		}
	}

	//设置阵灵列表数据
	private void SetZhulingListData(){
		// Reads the page through GetCurrPageNum, which also updates currStagePageId when firstOpen
		// is true.
		List<table_beretta_zhuling_model> models = HKZhulingDataManager.GetInstance().GetOnePageDataByStageId(GetCurrPageNum());
		List<Transform> items = zhulingGrid.GetChildList ();
		for (int i = 0; i < models.Count; i++) {
			HKUIFaguanZhulingItem hkuiFaguanZhulingItem;
			// Reuses existing grid children first and clones zhulingItemClone only for models
			// beyond them, so repeated refreshes do not keep adding objects.
			if (i < items.Count) {
				hkuiFaguanZhulingItem = items [i].GetComponent<HKUIFaguanZhulingItem> ();
			} else {
				GameObject go = GameObject.Instantiate (zhulingItemClone);
				go.transform.parent = zhulingGrid.transform;
				go.transform.localPosition = Vector3.zero;
				go.transform.localScale = Vector3.one;
				hkuiFaguanZhulingItem = go.GetComponent<HKUIFaguanZhulingItem> ();
			}
			// Names children by index, keeping the grid's sort order the same as the model order.
			hkuiFaguanZhulingItem.gameObject.name = i.ToString();
			hkuiFaguanZhulingItem.gameObject.SetActive (true);
			hkuiFaguanZhulingItem.SetData (models [i]);
		}
		// With 3 models and 5 children, children 3 and 4 are hidden rather than destroyed, so a
		// later longer page can reuse them.
		if (models.Count < items.Count) {
			for (int i = models.Count; i < items.Count; i++) {
				items [i].gameObject.SetActive (false);
			}
		}
		// Makes the grid lay out active children again after items were shown, hidden or added.
		zhulingGrid.repositionNow = true;
	}


	private void EventShow_ExpFly(string _idExp){
        if (string.IsNullOrEmpty(_idExp) == true) {
            return;
        }
        // Expects "id_amount_flag". For example, "12_50_1" shows 50 with the crit text and colour
        // above the entry whose data id is 12. Strings with any other part count are ignored.
        string[] strs = _idExp.Split('_');
        if (strs.Length == 3) {
            List<Transform> items = zhulingGrid.GetChildList();
            for (int i = 0; i < items.Count; i++) {
                HKUIFaguanZhulingItem hkuiFaguanZhulingItem = items[i].gameObject.GetComponent<HKUIFaguanZhulingItem>();
                if (hkuiFaguanZhulingItem != null && hkuiFaguanZhulingItem.Data.id == int.Parse(strs[0])) {
                    int num = int.Parse(strs[1]);
                    bool blCrit = (int.Parse(strs[2]) == 1) ? true : false;
                    string labCritText = "+";
                    string labCrit = "1ecd9b";
                    if (blCrit) {
                        labCritText = string.Format("{0}+", "Crit.");
                        labCrit = "d53448";
                    }

                    // Offsets from the entry's local position. An entry at (500, 0) floats from
                    // (38, -30).
                    Vector3 vec = new Vector3(hkuiFaguanZhulingItem.gameObject.transform.localPosition.x - 407 - 55, hkuiFaguanZhulingItem.gameObject.transform.localPosition.y - 30, hkuiFaguanZhulingItem.gameObject.transform.localPosition.z);
                    HKSpriteManager.GetInstance().Hero.ui.ShowFlyToUpNum(vec, 22, num, labCritText, labCrit);
                }
            }
        }
	}

	/// <summary>
	/// 获取当前页码
	/// </summary>
	private int GetCurrPageNum(){
		if (firstOpen == true) {
			//第一次打开 取当前最大解锁开启的
			currStagePageId = HKZhulingDataManager.GetInstance().CurrZhulingUnlockStage;
		}

		return currStagePageId;
	}


	/// <summary>
	/// 阵灵按钮
	/// </summary>
	private void EventClick_ZhulingBtn(){
		// A single draw needs at least one consume item. Otherwise the source tip opens for
		// perCount, and no request is sent.
		if(CommonTools.GetHaveNum(HKZhulingDataManager.GetInstance().ConsumeId) > 0) {
			// Mode 0 is the single draw, and 1 is used for the ten-time button. Both pass the
			// stage page currently shown.
			HKRequestManager.getInstance ().FaguanRequestZhuling (0, currStagePageId);
		}else {
			CommonTools.ShowItemFromTip(HKZhulingDataManager.GetInstance().ConsumeId, perCount);
		}
	}

	/// <summary>
	/// 阵灵10次按钮
	/// </summary>
	private void EventClick_ZhulingShiciBtn(){
		if (CommonTools.GetHaveNum (HKZhulingDataManager.GetInstance ().ConsumeId) >= tenCount){
			HKRequestManager.getInstance ().FaguanRequestZhuling (1, currStagePageId);
		}else {
			CommonTools.ShowItemFromTip(HKZhulingDataManager.GetInstance().ConsumeId, tenCount);
		}
	}

	/// <summary>
	/// 上一页
	/// </summary>
	private void EventClick_PreBtn(){
		// Returns -1 when there is no earlier stage. SetData also uses -1 to hide this arrow.
		int preStageNum = HKZhulingDataManager.GetInstance ().GetPreStageNum (currStagePageId);
		if (preStageNum == -1) {
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("已经达到第一页了", MsgTipsType.TYPE_YES);
			return;
		}
		currStagePageId = preStageNum;

		// Calls EventRefershData rather than RefershData, so firstOpen stays false and the new
		// page is not reset to the unlock stage.
		EventRefershData ();
	}

	/// <summary>
	/// 下一页
	/// </summary>
	private void EventClick_NextBtn(){
		// Returns -1 past the last stage, so the player gets a message and the page does not
		// change.
		int nextStageNum = HKZhulingDataManager.GetInstance ().GetNextStageNum (currStagePageId);
		if (nextStageNum == -1) {
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("已经达到最大页了", MsgTipsType.TYPE_YES);
			return;
		}
		currStagePageId = nextStageNum;

		EventRefershData ();
	}

}
