using VelbeLio;

/// <summary>
/// 血池被吃: the reply to SKILL_TriggerXuechi (100326, sent where several players fight when the
/// hero steps on a blood pool): the pool of that scene skill id is used up
/// (HKSceneSkillDataManager.UseSceneSkillXueChi). The field (int scene skill id, the request's) is a
/// guess.
/// </summary>
public class C100326_SceneSkillXueChi_Back
{
    public static void parseData()
    {
        int _skillId = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKSceneSkillDataManager>.GetInstance().UseSceneSkillXueChi(_skillId);
    }
}
