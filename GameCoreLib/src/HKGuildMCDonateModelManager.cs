/*
 * Builds a lookup of guild_mc_donate rows keyed by mercen_chip_id from the rows the base loader
 * puts in rawDatas. It then serves that lookup as one list or as single rows.
 */
using System.Collections.Generic;
using System.Linq;
using XLua;

[Hotfix]
[DataManager("guild_mc_donate")]
public class HKGuildMCDonateModelManager : DataBaseManager<HKGuildMCDonateModelManager, table_guild_mc_donate> {
	readonly Dictionary<int, table_guild_mc_donate> guildMCDonateModes = new Dictionary<int, table_guild_mc_donate>();
	public override void LoadTableData(string _tableName,string _typeFullName)
	{
		base.LoadTableData(_tableName,_typeFullName);
		for (var i = 0; i < rawDatas.Count; i++)
		{
			var data = rawDatas[i];
			// Dictionary.Add throws on a repeated mercen_chip_id, so each row's key must be
			// unique.
			guildMCDonateModes.Add(data.mercen_chip_id, data);
		}
	}

	public List<table_guild_mc_donate> GetGuildExpGiftAll()
	{
		// With nothing loaded this gives null, not an empty list.
		if (guildMCDonateModes.Count > 0)
		{
			return guildMCDonateModes.Values.ToList();
		}
		return null;
	}
	public table_guild_mc_donate GetGuildMCDonateTableById(int id)
	{
		if (guildMCDonateModes.ContainsKey(id))
		{
			return guildMCDonateModes[id];
		}
		return null;
	}
}
