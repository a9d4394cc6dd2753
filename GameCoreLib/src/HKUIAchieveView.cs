/*
 * Owns the category list part and the achievement list part and connects them by setting itself as
 * each part's parentWin. A full refresh clears the selected category so the category list picks
 * one again. While the view is active, each achievement-data update event refreshes the category
 * list. It reloads the achievement list when the updated type is the selected one and broadcasts
 * event 1020 carrying the achievePoint treasure type. RegisterEvent adds the listener and Dispose
 * removes it.
 */
using System.Collections.Generic;
using XLua;

[Hotfix]
public class HKUIAchieveView : HKRoleInfoViewBase
{
	public HKUIAchieveTypeListPart achieveTypeList;

	public HKUIAchievesListPart achievesList;

	public override void RefershData()
	{
		// parentWin must be set before refreshing, since both parts reach each other through it.
		achieveTypeList.parentWin = this;
		achievesList.parentWin = this;
		// Clearing the selection makes SetCurrSelectItem choose afresh by red dot or first row,
		// instead of keeping an earlier row.
		achieveTypeList.currTypeItem = null;
		achieveTypeList.RefershData();
	}

	public override void RegisterEvent()
	{
		base.RegisterEvent();
		HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<int>(this, HKDispatcherEventDefine.EventUpdate_AchieveData, ReceiveUpdateAchieveData);
	}

	private void ReceiveUpdateAchieveData(int _type)
	{
		// Updates that arrive while the view is inactive in the hierarchy are ignored.
		if (base.gameObject.activeInHierarchy)
		{
			achieveTypeList.RefershData();
			RefershCurrListByType(_type);
			List<HKTreaSureDefine.TreaSureType> list = new List<HKTreaSureDefine.TreaSureType>();
			list.Add(HKTreaSureDefine.TreaSureType.achievePoint);
			HKEventSystem.getInstance().broadcastEvent(1020, list);
		}
	}

	private void RefershCurrListByType(int _type)
	{
		// achievesList is reloaded here only when the updated type equals the selected category's
		// TypeId.
		if (achieveTypeList.currTypeItem.Data.TypeId == _type)
		{
			achievesList.RefershData();
		}
	}

	public override void Dispose()
	{
		base.Dispose();
		HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventUpdate_AchieveData);
	}
}
