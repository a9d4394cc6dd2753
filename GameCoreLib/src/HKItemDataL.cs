/*
 * Holds one item's runtime state: its table row, suit data, validity timer, cycle counts and
 * cooldown. Setting itemModelId loads the item table row and copies grade and sale price from it.
 * Setting SuitId loads the suit row and its four property rows. Sorting follows the static
 * sortType. IsCode, LongAfterSeconds and receivedTime together form a cooldown, and
 * GetLastShowHour ends it lazily when it is read after the time has run out.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class HKItemDataL : IComparable
{
	/// <summary>
	/// Static and shared by every instance, so it switches the ordering of all comparisons at once.
	/// </summary>
	public static SortType sortType;

	public int _itemModelId;

	public bool can_merge;

	public bool inBody;

	public bool inBag;

	public bool isSendMsg = true;

	public int num;

	private byte _grade;

	public int capacity;

	public int strengthenGrade;

	public int strengthenExp;

	public int nextLevelStrenthenExp;

	public int maxStrengthenLevel;

	private int _saleMoney;

	public table_item_model itemModel;

	public int runeId;

	public int runeLevel;

	public int runeOdds;

	public int[] StoneIds = new int[0];

	public List<HKProperty> magicElementList = new List<HKProperty>();

	[Obsolete("baseProperty 不再使用")]
	public List<HKProperty> baseProperty;

	public bool isSelected;

	public table_item_suit SuitModel;

	public table_item_suit_property SuitPropertyModel1;

	public table_item_suit_property SuitPropertyModel2;

	public table_item_suit_property SuitPropertyModel3;

	public table_item_suit_property SuitPropertyModel4;

	private int suitId;

	private int validity;

	public float validity_mark;

	public DateTime _validityDate;

	private bool isCode;

	private int cycleItemUsedTime;

	private int cycleLastDays;

	public DateTime receivedTime;

	private long longAfterSeconds;

	public int itemModelId
	{
		get
		{
			return _itemModelId;
		}
		set
		{
			_itemModelId = value;
			// With an unknown id, itemModel becomes null and grade and saleMoney keep their
			// earlier values.
			itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_itemModelId);
			if (itemModel == null)
			{
				HKDebug.Log("错误的道具ID:" + _itemModelId, "g", "HKDEBUG");
				return;
			}
			grade = itemModel.grade;
			saleMoney = itemModel.sale_price;
		}
	}

	public bool is_had
	{
		get
		{
			return HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().Is_had(itemModelId);
		}
	}

	public byte grade
	{
		get
		{
			return _grade;
		}
		set
		{
			_grade = value;
		}
	}

	public int saleMoney
	{
		get
		{
			return _saleMoney;
		}
		set
		{
			_saleMoney = value;
		}
	}

	public int SuitId
	{
		get
		{
			return suitId;
		}
		set
		{
			suitId = value;
			SuitModel = DataBaseManager<HKItemSuitDataBaseManager, table_item_suit>.GetInstance().GetSuitTable(suitId);
			// With no suit row, all four property models are reset to null so no stale suit data
			// remains.
			if (SuitModel != null)
			{
				SuitPropertyModel1 = HKSingletonMonoBehaviour<HKItemSuitPropertyDataManager>.GetInstance().GetItemSuitProperty(SuitModel.add_pro_id_one);
				SuitPropertyModel2 = HKSingletonMonoBehaviour<HKItemSuitPropertyDataManager>.GetInstance().GetItemSuitProperty(SuitModel.add_pro_id_two);
				SuitPropertyModel3 = HKSingletonMonoBehaviour<HKItemSuitPropertyDataManager>.GetInstance().GetItemSuitProperty(SuitModel.add_pro_id_three);
				SuitPropertyModel4 = HKSingletonMonoBehaviour<HKItemSuitPropertyDataManager>.GetInstance().GetItemSuitProperty(SuitModel.add_pro_id_four);
			}
			else
			{
				SuitPropertyModel1 = null;
				SuitPropertyModel2 = null;
				SuitPropertyModel3 = null;
				SuitPropertyModel4 = null;
			}
		}
	}

	public int Validity
	{
		get
		{
			return validity;
		}
		set
		{
			validity = value;
			// Records when validity was set, measured in Unity game time, so GetRealTime can count
			// down from that moment.
			validity_mark = Time.time;
		}
	}

	/// <summary>
	/// Remaining validity is validity minus the game seconds elapsed since it was set. For example,
	/// 100 set at time 20 and read at time 50 gives 70.
	/// </summary>
	public float GetRealTime()
	{
		return (float)validity - (Time.time - validity_mark);
	}

	public DateTime ValidityDate
	{
		get
		{
			return _validityDate;
		}
		set
		{
			_validityDate = value;
		}
	}

	public void clear()
	{
		itemModel = null;
	}

	public int CompareTo(object obj)
	{
		HKItemDataL hKItemDataL = obj as HKItemDataL;
		if (sortType == SortType.Capacity)
		{
			return CapacityCompareTo(hKItemDataL);
		}
		return levelCompareTo(hKItemDataL);
	}

	/// <summary>
	/// Orders by capacity in descending order, so larger capacity sorts first.
	/// </summary>
	public int CapacityCompareTo(HKItemDataL tmpData)
	{
		if (capacity == tmpData.capacity)
		{
			return 0;
		}
		if (capacity > tmpData.capacity)
		{
			return -1;
		}
		return 1;
	}

	/// <summary>
	/// Orders by the model's grade_limit in ascending order, so lower limits sort first.
	/// </summary>
	public int levelCompareTo(HKItemDataL tmpData)
	{
		if (itemModel.grade_limit == tmpData.itemModel.grade_limit)
		{
			return 0;
		}
		if (itemModel.grade_limit > tmpData.itemModel.grade_limit)
		{
			return 1;
		}
		return -1;
	}

	public bool CanSmelting()
	{
		return itemModel.kind == 10 && grade > 3;
	}

	public bool CanMakeSuit()
	{
		return itemModel.grade_limit >= HKGameParam.equip_refine_level_min && grade > 4;
	}

	public bool IsCode
	{
		get
		{
			return isCode;
		}
		set
		{
			isCode = value;
		}
	}

	public int CycleItemUsedTime
	{
		get
		{
			return cycleItemUsedTime;
		}
		set
		{
			cycleItemUsedTime = value;
		}
	}

	public int CycleLasstDays
	{
		get
		{
			return cycleLastDays;
		}
		set
		{
			cycleLastDays = value;
		}
	}

	/// <summary>
	/// The setter takes milliseconds and stores seconds; for example, setting 7,200,000 stores
	/// 7200. The getter returns seconds, so writing the getter's value back divides it by 1000 a
	/// second time.
	/// </summary>
	public long LongAfterSeconds
	{
		get
		{
			return longAfterSeconds;
		}
		set
		{
			longAfterSeconds = value / 1000;
		}
	}

	/// <summary>
	/// Returns the hours left as whole hours plus one: a remainder of 5400 seconds gives 2, and
	/// 3600 also gives 2. It subtracts what CommonTools.GetLastSecond returns for receivedTime.
	/// Once the result is zero or below, it clears the cooldown as a side effect.
	/// </summary>
	public int GetLastShowHour()
	{
		if (IsCode)
		{
			long lastSecond = CommonTools.GetLastSecond(receivedTime);
			long num = LongAfterSeconds - lastSecond;
			if (num <= 0)
			{
				LongAfterSeconds = 0L;
				IsCode = false;
				return 0;
			}
			return (int)num / 60 / 60 + 1;
		}
		return 0;
	}

	/// <summary>
	/// While IsCode is set, this returns false only when a timed cooldown has just run out. A
	/// cycle-count lock has LongAfterSeconds at 0 and so stays true.
	/// </summary>
	public bool GetCDState()
	{
		if (IsCode)
		{
			if (LongAfterSeconds > 0 && GetLastShowHour() == 0)
			{
				return false;
			}
			return true;
		}
		return false;
	}
}
