/// <summary>
/// Wraps one mercen group table row for the group list, with a selection flag. Its activation type,
/// current star and max-level check are read live from the HKMercenNetData singleton. isMaxLevel is
/// false for a group absent from mercenGroupDic, and otherwise true when no table row exists one
/// star above the stored one.
/// </summary>
public class HKUIMercenGroupItemModel
{
	public table_mercen_group data;

	public bool selected;

	public HKUIMercenGroupItemModel(table_mercen_group _data)
	{
		data = _data;
		selected = false;
	}

	public int activateType {
		get
		{
			return HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenGroupActivateType(data.id);
		}
	}

	public bool isMaxLevel {
		get
		{
			if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenGroupDic.ContainsKey(data.id))
			{
				return false;
			}
			return null == DataBaseManager<HKMercenGroupManager, table_mercen_group>.GetInstance().GetDataById(data.id, HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenGroupDic[data.id] + 1);
		}
	}

	public int currStar {
		get
		{
			return HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenGroupStar(data.id);
		}
	}
}
