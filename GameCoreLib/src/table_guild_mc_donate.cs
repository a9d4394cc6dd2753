/*
 * One guild_mc_donate row, keyed by mercen_chip_id in its manager; it accepts no local field
 * overrides.
 */
using System;
using XLua;

[Hotfix]
[Serializable]
public class table_guild_mc_donate : HKDataModelInterface
{
	public int mercen_chip_id;
	public int cd_applay;
	public byte donate_fatigue_value;
	public string donate_reward;

	public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		return false;
	}
} 
