/*
 * Shows a row of reward steps with a detail item and a time label, in one of two styles set by
 * ShowLeiChong or ShowLeiXiao. Each records style_type and passes its data list and next step to
 * InstallTopItem. InstallTopItem reuses or creates entries, hides surplus ones, and after the grid
 * repositions selects the first entry or the one matching the next step. OnItemClick keeps one
 * selected entry and copies its data into mainItem. Dispatcher events refresh all entries or one
 * by id, and RefreshWinData replays the last style.
 */
using GameCoreLib;
using UnityEngine;
using System;
using System.Collections.Generic;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.HeFuLeiChongWindow, LayerType = WindowLayerType.ModalWindow)]
public class HeFuLeiChongWindow : HKUIWindowBase
{
	public UILabel timeLimitLabel; // 活动时间 
    public UIProgressBar progressBar; //中间进度条任务

	public UIGrid topItemGrid;
	public GameObject itemPrefab;
	
	private List<HKHeFuAddUpItem> itemList; // 道具列表
	public HKHeFuAddUpItem mainItem;
	private HKHeFuAddUpItem selectedItem; // 当前选中的

	/// <summary>
	/// RefreshWinData reads only 1 and 2; any other value makes it do nothing.
	/// </summary>
	private int style_type = 1;//样式，  1：累冲    2：累消

	protected override void RegisterEvent()
	{
		base.RegisterEvent();
		OnEvent(HKDispatcherEventDefine.Global_Recharge_AddUp_Progress_Update_Event, (o) => 
		{
			// Non-list or empty payloads are ignored; otherwise each active entry refreshes from
			// its own data, not from the payload.
			List<HKHeFuRechargeAddUpVo> dataList = o as List<HKHeFuRechargeAddUpVo>;
			if(dataList == null || dataList.Count == 0)
				return;

            RefreshListData();
		});

		OnEvent(HKDispatcherEventDefine.Global_Recharge_AddUp_GetReward_Back_Event, (o) => 
		{
			HKHeFuRechargeAddUpVo vo = o as HKHeFuRechargeAddUpVo;
			if (vo == null)
				return;

			// Only the entry whose id matches the rewarded step is refreshed, plus mainItem.
			RefreshListData(vo.id);
		});
	}

	public override void OnOpen()
	{
		base.OnOpen();
	}


    //刷新当前窗口数据，为了切换活动界面的时候防止未刷新
	public void RefreshWinData()
	{
		if (style_type == 1) {
			ShowLeiChong();
		} else if (style_type == 2) {
			ShowLeiXiao();
		}
	}

	public void ShowLeiChong()
	{
		style_type = 1;
		List<HKHeFuRechargeAddUpVo> tempDataList = HKHeFuHuoDongDataManager.Instance.leiChongList;

		HKHeFuRechargeAddUpVo nextStep = HKHeFuHuoDongDataManager.Instance.GetNextStep_LeiChong();//领取状态为可领取-》未领取-》已领取

		InstallTopItem(tempDataList, nextStep);
	}

	public void ShowLeiXiao()
	{
		style_type = 2;
		List<HKHeFuRechargeAddUpVo> tempDataList = HKHeFuHuoDongDataManager.Instance.leiXiaoList;
		
		HKHeFuRechargeAddUpVo nextStep = HKHeFuHuoDongDataManager.Instance.GetNextStep_LeiXiao();//领取状态为可领取-》未领取-》已领取
		
		InstallTopItem(tempDataList, nextStep);
	}

    //安装top道具数据
	public void InstallTopItem(List<HKHeFuRechargeAddUpVo> tempDataList, HKHeFuRechargeAddUpVo nextStep)
	{
		// The previous selection is cleared so the OnItemClick after repositioning is not skipped
		// as a repeat of the same id.
		if (selectedItem != null) {
			selectedItem.SetSelectedState(false);
			selectedItem = null;
		}

			// Placeholders 2 and 3 are colour codes wrapping the begin and end times, each
			// formatted as year-month-day hour:minute:second.
			timeLimitLabel.text = string.Format ("[{2}]Event time: [{3}]{0} until {1}[-][-]",
			                                    string.Format("{0:yyyy-MM-dd HH:mm:ss}", HKHeFuHuoDongDataManager.Instance.beginTime),
			                                    string.Format("{0:yyyy-MM-dd HH:mm:ss}", HKHeFuHuoDongDataManager.Instance.endTime),
			                                     HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_1ECD9B);

		if (itemList == null)
			itemList = new List<HKHeFuAddUpItem>();

		for (int i = 0; i < tempDataList.Count; i++)
		{
			HKHeFuAddUpItem item = null;
			// Existing entries are reused; entry 0 is the itemPrefab object itself and later ones
			// are clones parented under the grid, e.g. three steps on a first call: index 0 uses
			// the prefab, and 1 and 2 are instantiated.
			if (i < itemList.Count)
			{
				item = itemList[i];
				item.gameObject.SetActive(true);
			}
			else if (i == 0)
			{
				item = itemPrefab.GetComponent<HKHeFuAddUpItem>();
				itemList.Add(item);
			}
			else
			{
				GameObject itemGo = UnityEngine.Object.Instantiate(itemPrefab);
				itemGo.transform.parent = topItemGrid.transform;
				itemGo.transform.localScale = Vector3.one;
				item = itemGo.GetComponent<HKHeFuAddUpItem>();
				itemList.Add(item);
			}
			item.SetData(tempDataList[i]);
			item.SetSelectedState(false);
			item.onItemClick = OnItemClick;					
		}
		// Entries beyond the data count stay in itemList but are hidden, so RefreshListData skips
		// them.
		if (tempDataList.Count < itemList.Count)
		{
			for (int i = tempDataList.Count; i < itemList.Count; i++)
			{
				itemList[i].gameObject.SetActive(false);
			}
		}
		topItemGrid.repositionNow = true;
		// Selection waits for the grid's reposition callback; the lambda captures this call's list
		// and nextStep and replaces any earlier callback.
		topItemGrid.onReposition = () => {
			if (tempDataList.Count > 0) {
                // With no next step, the first entry is selected and the progress bar reset to 0;
                // otherwise the entry with the next step's id is selected, and if none matches,
                // nothing is.
                if (nextStep == null)
                {
                    OnItemClick(itemList[0]);//默认选中累充第一个条目
					progressBar.value = 0;
                }
                else
                {
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        if (itemList[i].vo.id == nextStep.id)
                        {
                            OnItemClick(itemList[i]);
                            break;
                        }
                    }
                }
			}
		};
	}

	public void RefreshListData(int _id = -1)
	{
		// An id of -1 refreshes all active entries that have data, while any other id refreshes
		// only the matching one; mainItem is refreshed either way.
		for (int i = 0; i < itemList.Count; i++)
		{
			if (itemList[i].gameObject.activeSelf && itemList[i].vo != null)
			{
				if (_id == -1 || _id == itemList[i].vo.id)
				{
					itemList[i].RefreshData();
				}
			}
		}
        mainItem.RefreshData ();
	}

	private void OnItemClick(HKHeFuAddUpItem _item)
	{
		// Clicking the already selected id returns early, so the sound and the mainItem update are
		// not repeated.
		if (selectedItem != null && selectedItem.vo.id == _item.vo.id)
			return;

		if (selectedItem != null)
			selectedItem.SetSelectedState(false);

		selectedItem = _item;
		selectedItem.SetSelectedState(true);
        
        mainItem.SetData(selectedItem.vo);
        
        HKAudio.Play("Sound_UI_Item_Selected");
	}
}
