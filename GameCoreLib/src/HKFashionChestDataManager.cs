/*
 * Keeps the player's owned fashion items keyed by fashion id, plus a level and exp, and answers
 * lookups by id or by worn position. Items enter only through AddFashion, and nothing here removes
 * them. GetFashionGs adds up refine properties across all owned items, keeps those listed for the
 * current level and weights them by power-config exchange values. CheckTips walks every suit for
 * the hero's occupation and stops at the first piece that Can_Merge (not owned) or Can_Upgrade
 * (owned) allows, both of which compare role item counts with table requirements.
 */
using System.Collections.Generic;
using System.Linq;

public class HKFashionChestDataManager : HKSingletonMonoBehaviour<HKFashionChestDataManager>
{
	/// <summary>
	/// Selects the table_fashion_gui row that decides which properties count in GetFashionGs.
	/// </summary>
	public int level;
	public int exp;

	/// <summary>
	/// Keyed by each vo's model.id, so it holds at most one entry per fashion id.
	/// </summary>
	public Dictionary<int, HKFashionEquipVo> fashionList = new Dictionary<int, HKFashionEquipVo>();


	public HKFashionEquipVo GetFashionById(int _id)
	{
		HKFashionEquipVo temp = null;
		if (fashionList.TryGetValue(_id, out temp))
		{
			return temp;
		}
		else
		{
			return null;
		}
	}

	/// <summary>
	/// Linear scan that returns the first match in dictionary enumeration order, or null when
	/// nothing sits at that position; if several items share a position, which one is returned is
	/// not fixed.
	/// </summary>
	public HKFashionEquipVo GetFashionPos(int _pos)
	{
		HKFashionEquipVo model = null;
		foreach (var item in fashionList.Values)
		{
			if (item.position == _pos)
			{
				return item;
			}
		}
		return null;
	}

	public HKFashionEquipVo GetFashionPos(HKItemDefine.装备部位 _pos)
	{
		return GetFashionPos((int)_pos);
	}

	public void AddFashion(HKFashionEquipVo _vo)
	{
		HKFashionEquipVo temp = null;
		// A duplicate id is ignored, so the earlier vo stays and no exception is raised as a bare
		// Add would.
		if (!fashionList.TryGetValue(_vo.model.id, out temp))
		{
			fashionList.Add(_vo.model.id, _vo);
		}
	}

	public Dictionary<HKItemDefine.装备部位, HKFashionEquipVo> GetBodyFashionEquip()
	{
		Dictionary<HKItemDefine.装备部位, HKFashionEquipVo> result = new Dictionary<HKItemDefine.装备部位, HKFashionEquipVo>();
		foreach (var item in fashionList.Values)
		{
			// Position 0 counts as not worn; if two items share a position, the later one in
			// enumeration overwrites the earlier through the indexer.
			if (item.position != 0)
			{
				result[(HKItemDefine.装备部位)item.position] = item;
			}
		}
		return result;
	}

	public List<int> GetBodyFashionIds()
	{
		List<int> result = new List<int>();
		Dictionary<HKItemDefine.装备部位, HKFashionEquipVo> subPosList = new Dictionary<HKItemDefine.装备部位, HKFashionEquipVo>();

		foreach (var item in fashionList.Values)
		{
			if (item.position != 0)
			{
				// Each worn item is expanded through its item model into the ids returned by
				// getItemsByFashionCoat, and all of them are appended to one flat list.
				table_item_model itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(item.model.item_model_id);
				List<table_item_model> itemList = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().getItemsByFashionCoat(itemModel);

				for (int i = 0; i < itemList.Count; i++)
				{
					result.Add(itemList[i].id);
				}
			}
		}

		return result;
	}

	public List<HKFashionEquipVo> GetAllFashion()
	{
		return fashionList.Values.ToList();
	}

	public double GetFashionGs()
	{
		table_fashion_refine model = null;
		double allGs = 0;
		HKProperty property = null;
		Dictionary<int, double> fashionRefineAllProperty = new Dictionary<int, double>();
		foreach (var item in fashionList.Values)
		{
			// Looks up the refine row for the item's current refine level and merges its
			// totalPropertyData into per-key sums, e.g. key 5 with 10 on one item and 20 on
			// another gives 30.
			model = DataBaseManager<HKFashionRefineDataManager, table_fashion_refine>.GetInstance().GetData(item.model.id, item.refineLevel);

			foreach (var element in model.totalPropertyData)
			{
				if (fashionRefineAllProperty.ContainsKey(element.Key))
				{
					fashionRefineAllProperty[element.Key] += element.Value;
				}
				else
				{
					fashionRefineAllProperty.Add(element.Key, element.Value);
				}
			}
		}

		table_fashion_gui attrData = DataBaseManager<HKFashionGuiManager, table_fashion_gui>.GetInstance().GetDataByLevel(level);
		// Only properties listed in the level's row count, after GetKeyByPercentKey maps each key;
		// keys with no summed value or no power config add nothing, and a key listed twice is
		// added twice.
		for (int i = 0; i < attrData.propertyData.Count; i++)
		{
			property = attrData.propertyData[i];
			int key = HKSpritePropertyDefine.GetKeyByPercentKey(property.propertyKey);
			double value;
			if (fashionRefineAllProperty.TryGetValue(key, out value))
			{
				table_power_config power_model = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(key);
				if (power_model != null)
				{
					allGs += fashionRefineAllProperty[key] * power_model.exchange_value;
				}
			}
		}
		// Rounds down, e.g. 123.7 gives 123.
		return System.Math.Floor(allGs);
	}

	public bool CheckTips()
	{
		if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Bag_Fashion))
			return false;

		int occu = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;

		List<table_fashion_suit> models = DataBaseManager<HKFashionSuitDataManager, table_fashion_suit>.GetInstance().GetAllModel();

		for (int i = 0; i < models.Count; i++)
		{
			table_fashion_suit data = models[i];

			Dictionary<HKItemDefine.装备部位, table_fashion> disList = DataBaseManager<HKFashionDataManager, table_fashion>.GetInstance().GetFashionBySuitId(data.suit_id, occu);

			if (disList == null)
				continue;

			foreach (var item in disList.Values)
			{
				HKFashionEquipVo vo = HKSingletonMonoBehaviour<HKFashionChestDataManager>.GetInstance().GetFashionById(item.id);

				if (vo == null)
				{
					if (Can_Merge(item.id))
						return true;
				}
				else
				{
					// An owned piece shows a tip when its next refine level is affordable.
					if (Can_Upgrade(item.id, vo.refineLevel))
						return true;
				}
			}
		}

		return false;
	}

	public bool Can_Merge(int _fashion_id)
	{
		HKFashionEquipVo vo = HKSingletonMonoBehaviour<HKFashionChestDataManager>.GetInstance().GetFashionById(_fashion_id);
		// An owned piece at GetPrecent of 1 or more cannot merge; otherwise merging needs at least
		// one chip item in the role's bag.
		if (vo != null && vo.GetPrecent() >= 1f)
		{
			return false;
		}

		table_fashion model = DataBaseManager<HKFashionDataManager, table_fashion>.GetInstance().GetFashionById(_fashion_id);
		if (model != null)
		{
			int value = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(model.chip_item_id);
			return value > 0;
		}

		return false;
	}

	public bool Can_Upgrade(int _fashion_id, int _curr_refine_lv)
	{
		// Checks the next level; a missing row, such as past the last level, gives false, and
		// holding 3 of 5 needed items also gives false.
		table_fashion_refine refine_model = DataBaseManager<HKFashionRefineDataManager, table_fashion_refine>.GetInstance().GetData(_fashion_id, _curr_refine_lv + 1);
		if (refine_model != null)
		{

			int haveValue = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(refine_model.refine_item_id);
			int needValue = refine_model.refine_item_num;
			return haveValue >= needValue;
		}

		return false;
	}
}
