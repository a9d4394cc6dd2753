using System.Collections.Generic;

/// <summary>
/// One guild log entry; HKUIGuildLogItem fills TableGuildLogModel's template from logparam and
/// prints logTime.
/// </summary>
public class HKUIGuildLogItemModel
{
	public int id;

	public string logDate;

	public string logTime;

	public List<string> logparam;

	public table_guild_log_model TableGuildLogModel;
}
