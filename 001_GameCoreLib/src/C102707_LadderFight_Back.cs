using VelbeLio;

/// <summary>
/// 天梯挑战(the reply to ReqLadderFight): the rival, read as the server's avatar record
/// (HKPlayerAvatarCommand) into rivalData, which HKLadderManager.InitScene fights; then the ladder
/// scene loads. The free fights left follow the record (a guess).
/// </summary>
public class C102707_LadderFight_Back
{
    public static void parseData()
    {
        HKLadderDataManager data = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance();
        HKSpriteData rival = new HKSpriteData();
        HKPlayerAvatarCommand.parseSingleInfo(ref rival);
        data.rivalData = rival;
        data.freeFightCount = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_PveTianTi");
    }
}
