/*
 * Tracks per-item cycle-use counts and a timed cooldown on the bag's HKItemDataL entries, which it
 * looks up by model id through HKRoleItemManager. Cycle data for an item that is not in the bag
 * yet is kept in cycleItemTimeCacheDic. UpdateNewItemCycleInfo later copies that data onto the
 * item once it appears. IsCode on the item is shared by both mechanisms: it is set by reaching the
 * cycle-count limit and by starting a cooldown.
 */
using System.Collections.Generic;
using XLua;

public class CycleItemTimeCache
{
	public int itemId;
	public int usedTimes;
	public int lastDays;
}

[Hotfix]
public class HKCycleItemUseDataManager : HKSingletonMonoBehaviour<HKCycleItemUseDataManager>
{
	/// <summary>
	/// Keyed by item model id. Holds cycle data that arrived while the item was absent from the
	/// bag.
	/// </summary>
	public Dictionary<int, CycleItemTimeCache> cycleItemTimeCacheDic = new Dictionary<int, CycleItemTimeCache>();

	/// <summary>
	/// Writes straight to the bag item when one exists; otherwise it updates or adds a cache entry.
	/// IsCode becomes true once usedTimes reaches the model's use_cycle_count_limit. For example, a
	/// limit of 3 with usedTimes 3 gives true, and usedTimes 2 gives false.
	/// </summary>
	public void UpdateBagItemCycleTime(int _itemId, int _usedTimes, int _lastDays)
	{
		HKItemDataL bagItemByModelId = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBagItemByModelId(_itemId);
		if (bagItemByModelId != null)
		{
			bagItemByModelId.CycleItemUsedTime = _usedTimes;
			bagItemByModelId.CycleLasstDays = _lastDays;
			bagItemByModelId.IsCode = ((_usedTimes >= bagItemByModelId.itemModel.use_cycle_count_limit) ? true : false);
		}
		else if (cycleItemTimeCacheDic.ContainsKey(_itemId))
		{
			cycleItemTimeCacheDic[_itemId].usedTimes = _usedTimes;
			cycleItemTimeCacheDic[_itemId].lastDays = _lastDays;
		}
		else
		{
			cycleItemTimeCacheDic.Add(_itemId, new CycleItemTimeCache
			{
				itemId = _itemId,
				usedTimes = _usedTimes,
				lastDays = _lastDays
			});
		}
	}

	/// <summary>
	/// Acts only when the model has positive use_cycle_limit and use_cycle_count_limit. It applies
	/// cached data if there is any. With no cached data, the item starts fresh with zero uses and
	/// use_cycle_limit days left.
	/// </summary>
	public void UpdateNewItemCycleInfo(int _itemId)
	{
		HKItemDataL bagItemByModelId = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBagItemByModelId(_itemId);
		if (bagItemByModelId != null && bagItemByModelId.itemModel.use_cycle_limit > 0 && bagItemByModelId.itemModel.use_cycle_count_limit > 0)
		{
			if (cycleItemTimeCacheDic.ContainsKey(_itemId))
			{
				CycleItemTimeCache cycleItemTimeCache = cycleItemTimeCacheDic[_itemId];
				if (bagItemByModelId != null)
				{
					bagItemByModelId.IsCode = ((cycleItemTimeCache.usedTimes >= bagItemByModelId.itemModel.use_cycle_count_limit) ? true : false);
					bagItemByModelId.CycleItemUsedTime = cycleItemTimeCache.usedTimes;
					bagItemByModelId.CycleLasstDays = cycleItemTimeCache.lastDays;
				}
			}
			else
			{
				bagItemByModelId.IsCode = false;
				bagItemByModelId.CycleItemUsedTime = 0;
				bagItemByModelId.CycleLasstDays = bagItemByModelId.itemModel.use_cycle_limit;
			}
		}
	}

	/// <summary>
	/// _lastMillionSeconds is in milliseconds; the LongAfterSeconds setter divides it by 1000. A
	/// value of zero or below clears the cooldown.
	/// </summary>
	public void UpdateLongAfterItemInfo(int _itemId, long _lastMillionSeconds)
	{
		HKItemDataL bagItemByModelId = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBagItemByModelId(_itemId);
		if (bagItemByModelId == null)
		{
			return;
		}
		if (_lastMillionSeconds <= 0)
		{
			bagItemByModelId.IsCode = false;
			bagItemByModelId.LongAfterSeconds = 0L;
		}
		else
		{
			bagItemByModelId.IsCode = true;
			bagItemByModelId.LongAfterSeconds = _lastMillionSeconds;
			// Marks the start point that GetLastShowHour measures the remaining time from.
			bagItemByModelId.receivedTime = System.DateTime.Now;
		}
	}

	/// <summary>
	/// Starts a full cooldown of the model's long_after_limit hours. Models with zero or negative
	/// long_after_limit are left untouched.
	/// </summary>
	public void UpdateLongAfterTimeGetFirst(int _itemId)
	{
		HKItemDataL bagItemByModelId = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBagItemByModelId(_itemId);
		if (bagItemByModelId != null && bagItemByModelId.itemModel.long_after_limit > 0)
		{
			bagItemByModelId.IsCode = true;
			// Hours to milliseconds, e.g. 2 hours gives 7,200,000; computed in long arithmetic.
			bagItemByModelId.LongAfterSeconds = (long)bagItemByModelId.itemModel.long_after_limit * 60 * 60 * 1000;
			bagItemByModelId.receivedTime = System.DateTime.Now;
		}
	}
}
