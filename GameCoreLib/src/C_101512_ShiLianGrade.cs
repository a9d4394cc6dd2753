using VelbeLio;

/// <summary>
/// 试炼之地结算: the trial land's result for the shared grade window (GradeShowManager.ShowShilian):
/// the mode's id, the best group reached, that group's exp and the fight's exp (four ints, in the
/// order of its arguments). The id 101512 (a free id of the trial land's 1015xx group) and the
/// widths are guesses.
/// </summary>
public class C_101512_ShiLianGrade
{
    public static void parseData()
    {
        int modelId = HKNetWorkMessageBack.ReadInt();
        int maxGroup = HKNetWorkMessageBack.ReadInt();
        int maxGroupExp = HKNetWorkMessageBack.ReadInt();
        int exp = HKNetWorkMessageBack.ReadInt();
        GradeShowManager.ShowShilian(modelId, maxGroup, maxGroupExp, exp);
    }
}
