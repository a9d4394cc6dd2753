/*
 * Reads one int from the incoming message and hands it to
 * HKRequestGuildBossManager.GuildBossProgressBack as the guild boss progress id.
 */
using VelbeLio;
using XLua;


    [Hotfix]
    public class C_106903_GuildBossProgressBack
    {
        public C_106903_GuildBossProgressBack()
        {
        }

        public static void parseData()
        {
            var id = HKNetWorkMessageBack.ReadInt();
            HKRequestGuildBossManager.GuildBossProgressBack(id);
        }
    }
