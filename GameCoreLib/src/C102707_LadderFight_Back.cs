using VelbeLio;

/// <summary>
/// 天梯挑战(the reply to ReqLadderFight): the rival, read as the server's avatar record
/// (HKPlayerAvatarCommand) into rivalData, which HKLadderManager.InitScene fights; then the ladder
/// scene loads. After the record come the rival's fight values, in the order the ruins guide gives
/// its robots theirs (HKScene_Ruins_Guide): HP (a long, as HKSpriteData.HP), skills ('#'-split
/// ids), attack, defence, critical, critical_break, hurt_add, hurt_red (ints); the rival starts at
/// full HP. The free fights left follow them. Order and widths are a guess.
/// </summary>
public class C102707_LadderFight_Back
{
    public static void parseData()
    {
        HKLadderDataManager data = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance();
        HKSpriteData rival = new HKSpriteData();
        HKPlayerAvatarCommand.parseSingleInfo(ref rival);
        // The record fills only m_name_i18n; the fight window reads m_name.
        rival.m_name = rival.m_name_i18n;
        rival.hp_max = rival.HP = HKNetWorkMessageBack.ReadLong();
        rival.skill = HKNetWorkMessageBack.ReadString();
        rival.attack = HKNetWorkMessageBack.ReadInt();
        rival.defence = HKNetWorkMessageBack.ReadInt();
        rival.critical = HKNetWorkMessageBack.ReadInt();
        rival.critical_break = HKNetWorkMessageBack.ReadInt();
        rival.hurt_add = HKNetWorkMessageBack.ReadInt();
        rival.hurt_red = HKNetWorkMessageBack.ReadInt();
        data.rivalData = rival;
        data.freeFightCount = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_PveTianTi");
    }
}
