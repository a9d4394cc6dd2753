/// <summary>
/// Wraps a table_guild_boss_config row with a selection flag that survives row rebinding.
/// </summary>
public class HKUIGuildBossDetailModel
{
    public table_guild_boss_config data;
    public bool isSelected;

    public HKUIGuildBossDetailModel(table_guild_boss_config _data)
    {
        data = _data;
    }
}
