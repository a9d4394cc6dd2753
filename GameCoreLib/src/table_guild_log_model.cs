/*
 * One guild log template row, an id and its text; CompatibleLocalFiled always returns false.
 */
using System;

/// <summary>
/// 公会日志的模板
/// </summary>
[Serializable]
public class table_guild_log_model : HKDataModelInterface
{
    public int id;
    /// <summary>
    /// 日志文字，参数由HKTipsMsg.parseStr填入
    /// </summary>
    public string log_content_i18n;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
