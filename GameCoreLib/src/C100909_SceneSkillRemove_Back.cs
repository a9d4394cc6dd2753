using VelbeLio;

/// <summary>
/// 场景技能消失: the scene skill of that id goes (HKSceneSkillDataManager.RemoveSceneSkillL). The
/// command id is a guess (a free id of the fight group 1009xx, after the scene skill's 100908); so
/// is the field, the scene skill's id as an int (the manager keys it by its text).
/// </summary>
public class C100909_SceneSkillRemove_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKSceneSkillDataManager>.GetInstance().RemoveSceneSkillL(_id.ToString());
    }
}
