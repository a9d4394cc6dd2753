using VelbeLio;

/// <summary>
/// 升级联盟返回 (GuildUpGrade): the guild's level and exp after the upgrade (HKGuildNetData.grade,
/// currExp; the layout is a guess); the guild windows showing them are redrawn.
/// </summary>
public class C102206_GuildUpGrade_Back
{
    public static void parseData()
    {
        int _grade = HKNetWorkMessageBack.ReadInt();
        int _currExp = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade = _grade;
        HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().ChangeGuildCurrExp(_currExp);
        HKGuildManage.OnChangeGuildExp();
    }
}
