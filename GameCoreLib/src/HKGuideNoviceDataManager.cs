/// <summary>
/// The newbie guide table and the ids of the guides the fight UI starts itself.
/// </summary>
[DataManager("guide_novice")]
public class HKGuideNoviceDataManager : DataBaseManager<HKGuideNoviceDataManager, table_guide_novice>
{
    // No code gives the ids for these guides; they follow HKGuideModelDataManager's
    // auto-fight guide (a guess).
    public int m_autoFightId = 106;

    public int m_guideNormalAttack = 1;

    public int m_rongyuShop = 0;

    /// <summary>
    /// The guide the player is on, -1 when none.
    /// </summary>
    public int GetCurrentNewBieId()
    {
        return HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().m_currentSeq;
    }
}
