/*
 * Reads one byte and stores whether it equals 1 in the shared GuildBossCanEnter flag; any other
 * value stores false.
 */
using VelbeLio;
using XLua;


    [Hotfix]
    public class C_106907_GuildBossCanEnterBack
    {
        public C_106907_GuildBossCanEnterBack()
        {
        }

        public static void parseData()
        {
            var canEnter = HKNetWorkMessageBack.ReadByte() == 1;
            HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GuildBossCanEnter = canEnter;
        }
    }
