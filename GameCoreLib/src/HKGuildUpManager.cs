/*
 * For each guild_up row, fills that row's per-position limit map and registers the row by guild
 * level. Callers can then read a whole level row or the member limit for one position at a level.
 */
using System.Collections.Generic;
using XLua;

[Hotfix]
[DataManager("guild_up")]
public class HKGuildUpManager : DataBaseManager<HKGuildUpManager, table_guild_up> {
	private readonly Dictionary<int, table_guild_up> guildUpModes = new Dictionary<int, table_guild_up>();
	public override void LoadTableData(string _tableName,string _typeFullName)
	{
		base.LoadTableData(_tableName,_typeFullName);
		for (var i = 0; i < rawDatas.Count; i++)
		{
			var temp = rawDatas[i];
			// Each row is both given its position map and added to guildUpModes inside
			// SetPlaceMaxNumDic.
			SetPlaceMaxNumDic(temp);
		}
	}
    private void SetPlaceMaxNumDic(table_guild_up temp)
    {
        {
            // Clearing first lets the six fixed keys be added again without Add throwing if a row
            // comes through twice.
            temp.PlaceMaxNumDic.Clear();

            temp.PlaceMaxNumDic.Add(0, temp.position_0_number);

            temp.PlaceMaxNumDic.Add(1, temp.position_1_number);

            temp.PlaceMaxNumDic.Add(2, temp.position_2_number);

            temp.PlaceMaxNumDic.Add(3, temp.position_3_number);

            temp.PlaceMaxNumDic.Add(4, temp.position_4_number);

            temp.PlaceMaxNumDic.Add(5, temp.position_5_number);
                // Rows are keyed by level, and a repeated level makes Add throw.
                guildUpModes.Add(temp.level, temp);
        }
    }

    public table_guild_up GetGuildUp(int levelId)
    {
        if (guildUpModes.TryGetValue(levelId, out var model))
        {
            return model;
        }
        return null;
    }

    /// <summary>
    /// Gives 0 both for an unknown level and for a place outside keys 0 to 5. For example, place 6
    /// at any level gives 0.
    /// </summary>
    public int GetMaxNumByLevelId(int levelId,int place)
	{
		if (guildUpModes.TryGetValue(levelId, out var model))
		{
			if (model.PlaceMaxNumDic.ContainsKey(place))
			{
				return model.PlaceMaxNumDic[place];
			}
		}
		return 0;
	}
}
