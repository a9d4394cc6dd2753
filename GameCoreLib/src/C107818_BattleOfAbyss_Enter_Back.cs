using VelbeLio;

/// <summary>
/// 进入深渊之战: the hero's camp, which 107802-107804 compare their camps with; then the
/// battle's scene loads. The id (the next after the abyss family's 107817) and the layout (the
/// camp as a byte, as 107802-107804 send it) are guessed.
/// </summary>
public class C107818_BattleOfAbyss_Enter_Back
{
    public static void parseData()
    {
        HKScene_BattleOfAbyss.campType = HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_Cangqiongzhengba_01");
    }
}
