using VelbeLio;

/// <summary>
/// 场景技能出现: a sprite's scene skill placed in the map (HKSceneSkillDataManager.AddSceneSkillEnterMap:
/// the blood pool 5199, the holy light 1103). The command id is a guess (no file names it: a free id
/// of the fight group 1009xx, after the hit report 100907); so is the field order, that of the
/// method's parameters: byte caster type, int caster id, int scene skill id, int skill id, int A* x,
/// int A* z.
/// </summary>
public class C100908_SceneSkillAdd_Back
{
    public static void parseData()
    {
        int _releaseSpriteType = HKNetWorkMessageBack.ReadByte();
        int _releaseSpriteId = HKNetWorkMessageBack.ReadInt();
        int _id = HKNetWorkMessageBack.ReadInt();
        int _skillId = HKNetWorkMessageBack.ReadInt();
        int _x = HKNetWorkMessageBack.ReadInt();
        int _z = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKSceneSkillDataManager>.GetInstance().AddSceneSkillEnterMap(_releaseSpriteType, _releaseSpriteId, _id, _skillId, _x, _z);
    }
}
