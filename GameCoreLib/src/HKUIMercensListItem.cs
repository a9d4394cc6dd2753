/*
 * Draws one cell of the mercenary list and defines the model behind it. OnSetItemData hides the
 * cell when there is no data, otherwise InitWityItem fills it. An unowned mercenary gets a greyed
 * icon and a shard progress row. The cell is highlighted when its model is the globally current
 * one, and it shows either the in-battle mark (Dungeon mode) or an output label, plus a red dot.
 * HKUIMercensListItemModel pairs a table row with server data fetched at construction; null server
 * data means the mercenary is not owned.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GameHotfix.Framework.HKScript;

/// <summary>
/// 详情ui中佣兵列表的item展示
/// </summary>
public class HKUIMercensListItem : BaseListItem
{

	public HKUIMercenItem item;//ui公共展示类
	public UISprite spriteSelect;//点击展示背景
	public UISprite spriteFight;//是否出战图片
	public UISprite spriteRed;//红点
	public GameObject lockObj;//未获得点亮
	public List<UISprite> progressBars;//进度条集合
	public UILabel m_mercenOutputLabel; //佣兵产出展示
	public HKUIMercensListItemModel currModel;
	public ShowType m_showType;//show类型

	public override void OnSetItemData(int index, object obj)
	{
		// A null entry hides the cell and clears currModel before returning, so the base method
		// only runs for real data.
		gameObject.SetActive(obj != null);
		if(obj == null)
		{
			currModel = null;
			return;
		}
		InitWityItem(obj as HKUIMercensListItemModel);
		base.OnSetItemData(index, obj);

	}
	public void InitWityItem(HKUIMercensListItemModel _baseData)
	{
		currModel = _baseData;
		item.SetData(_baseData);
		CommonTools.SetBlackAndWhiteSprites(item.spriteIcon.gameObject, !currModel.IsGet);

		if (null != lockObj)
		{
			lockObj.SetActive(!currModel.IsGet);
			if (!currModel.IsGet)
			{
				int needNum = currModel.mercenData.chip_num;
				int haveNum = CommonTools.GetHaveNum(currModel.mercenData.chip);

				// Lit segments are the integer floor of have × segments / need, capped at the
				// segment count. For example, with 5 bars and 20 needed, 9 owned gives 45/20 = 2
				// bars, and 30 owned gives 7, which is capped to 5.
				int progressNum = (haveNum * (progressBars.Count)) / needNum;
				if (progressNum > progressBars.Count)
				{
					progressNum = progressBars.Count;
				}
				for (int i = 0; i < progressBars.Count; i++)
				{
					CommonTools.SetActive(progressBars[i], progressNum > i);
				}
			}
		}

		// This is a reference comparison, so the highlight needs the very same model instance
		// stored in HKMercenNetData.
		ChangeSelect(HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().currMercensListItemData == _baseData);
		// Dungeon mode shows the in-battle mark and hides the output label. Other modes hide the
		// mark and show output for the mercenary's current Power.
		if (m_showType == ShowType.Dungeon)
		{
			spriteFight.gameObject.SetActive(currModel.IsFight);
			if (m_mercenOutputLabel != null)
			{
				m_mercenOutputLabel.gameObject.SetActive(false);
			}
			
		}
		else
		{
			spriteFight.gameObject.SetActive(false);
			m_mercenOutputLabel.gameObject.SetActive(true);
			var outputData = DataBaseManager<HKDungeonMercenOutputModelManager, table_dungeon_mercen_output>.GetInstance().GetOutput(currModel.Power);
			// The label shows output1 multiplied by 4, with an "/hr" suffix.
			m_mercenOutputLabel.text = "[C7E9EFFF]" + HKNumberUtil.ItemValueFormat(outputData.output1 * 4) + "/hr" + "[-]";
		}

		ShowTips();
	}

	/// <summary>
	/// 改变选中状态
	/// </summary>
	/// <param name="_selected"></param>
	public void ChangeSelect(bool _selected)
	{
		spriteSelect.alpha = _selected ? 1 : 0;
	}

	/// <summary>
	/// 红点设置
	/// </summary>
	public void ShowTips()
	{
		// Dungeon mode never shows the red dot.
		if (m_showType == ShowType.Dungeon)
		{
			spriteRed.gameObject.SetActive(false);
		}
		else
		{
			bool isRed = HKSingletonMonoBehaviour<HKMercenRedManager>.GetInstance().MercenSingleTip(HKMercensDefine.ShowUIType.detailInfo, currModel);
			spriteRed.gameObject.SetActive(isRed);
		}
		
	}

	/// <summary>
	/// Forwards the click to the list's onItemClick callback with this cell, if one is set.
	/// </summary>
	private void OnClick()
	{
		if (null != onItemClick)
		{
			onItemClick(this);
		}
	}
}


public class HKUIMercensListItemModel
{
	public table_mercen_model mercenData;//佣兵数据
	public HKMercenBaseData mercenBaseData;//佣兵服务器数据

	public HKUIMercensListItemModel(table_mercen_model _mercenData)
	{
		mercenData = _mercenData;
		// Stays null when the server data has no entry for this mercen_id, which IsGet reads as
		// not owned.
		mercenBaseData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataByMercenId(mercenData.mercen_id);
	}

	/// <summary>
	/// 是否已经获得佣兵
	/// </summary>
	public bool IsGet
	{
		get
		{
			return null != mercenBaseData;
		}
	}

	/// <summary>
	/// 是否已经激活
	/// </summary>
	public bool IsActivate
	{
		get
		{
			// True only for an unowned mercenary whose shard red-dot check passes.
			return !IsGet && HKSingletonMonoBehaviour<HKMercenRedManager>.GetInstance().MercenDebrisSingleTip(mercenData);
		}
	}

	/// <summary>
	/// 是否出场
	/// </summary>
	public bool IsFight
	{
		get
		{
			// True only for an owned mercenary whose server id equals mercenFightId.
			return mercenBaseData != null && HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenFightId == mercenBaseData.id;
		}
	}

	/// <summary>
	/// 星级
	/// </summary>
	public int StarServer
	{
		get
		{
			if (mercenBaseData != null)
			{
				return mercenBaseData.starServer;
			}
			return 0;
		}
	}

	/// <summary>
	/// 战力
	/// </summary>
	public int Power
	{
		get
		{
			if (mercenBaseData != null)
			{
				return mercenBaseData.PowerValue;
			}
			// Unowned mercenaries get a power computed from the table row.
			return HKMercensDefine.GetMercenPower(mercenData, 1);
		}
	}


}
