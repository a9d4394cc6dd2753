using VelbeLio;

/// <summary>
/// 天梯开战(the reply to ReqLadderFightBegin, sent when the scene's countdown ends): the fight
/// starts, so both sides' AI runs and BattleEnd reports the result once. No fields (a guess).
/// </summary>
public class C102709_LadderFightBegin_Back
{
    public static void parseData()
    {
        HKLadderManager manager = HKSingletonMonoBehaviour<HKLadderManager>.GetInstance();
        HKLadderManager.isStart = true;
        HKAi_Behavior.MonsterAi = true;
        manager.myHero.Behavior.Enable = true;
        manager.rivalHero.Behavior.Enable = true;
    }
}
