/// <summary>
/// 天赋（被动技能）升级返回：天赋id与升级后的等级，与主动技能一样存在HKSpellNetData里。
/// The code names no field order: short id (as PassiveUpgrade sends it), then the level (a guess).
/// </summary>
public class C100313_PassiveUpgrade_Back
{
    public static void parseData()
    {
        int passiveId = VelbeLio.HKNetWorkMessageBack.ReadShort();
        int level = VelbeLio.HKNetWorkMessageBack.ReadShort();
        C100303_SkillUpgrade_Back.SetSpellLevel(passiveId, level, false);
    }
}
