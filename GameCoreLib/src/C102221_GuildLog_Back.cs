using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 工会日志 (the reply to GuildGetLog, 102221, which the log window sends when it opens). The code names
/// no field order; the fields of HKUIGuildLogItemModel, in their order (guesses): a short count,
/// then each entry's int log template id (a guild_log_model row), string date, string time and a
/// short count of the template's parameters, each a string. The entries are grouped by date, as
/// HKGuildLogWindow.SetData takes them, and shown by the open window; an entry whose template the
/// table lacks is left out.
/// </summary>
public class C102221_GuildLog_Back
{
    public static void parseData()
    {
        Dictionary<string, List<HKUIGuildLogItemModel>> byDate = new Dictionary<string, List<HKUIGuildLogItemModel>>();
        for (int i = 0, count = HKNetWorkMessageBack.ReadShort(); i < count; i++)
        {
            HKUIGuildLogItemModel model = new HKUIGuildLogItemModel();
            model.id = HKNetWorkMessageBack.ReadInt();
            model.logDate = HKNetWorkMessageBack.ReadString();
            model.logTime = HKNetWorkMessageBack.ReadString();
            model.logparam = new List<string>();
            for (int j = 0, n = HKNetWorkMessageBack.ReadShort(); j < n; j++)
            {
                model.logparam.Add(HKNetWorkMessageBack.ReadString());
            }
            model.TableGuildLogModel = DataBaseManager<HKGuildLogModelManager, table_guild_log_model>.GetInstance().GetDataById(model.id);
            if (model.TableGuildLogModel == null)
            {
                continue;
            }
            List<HKUIGuildLogItemModel> day;
            if (!byDate.TryGetValue(model.logDate, out day))
            {
                day = new List<HKUIGuildLogItemModel>();
                byDate.Add(model.logDate, day);
            }
            day.Add(model);
        }
        HKGuildLogWindow window = HKUIManager.GetInstance().GetWindow<HKGuildLogWindow>(HKUIDefine.WindowType.GuildLogWindow, false);
        if (window != null && HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GuildLogWindow))
        {
            window.SetData(byDate);
        }
    }
}
