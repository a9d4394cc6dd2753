using VelbeLio;

/// <summary>
/// 佣兵释放技能: the reply to the hero's cast confirmation (attackConfirmPlaySkill, 100905: "the
/// server then pushes the mercenary's data"): the server's cast for a mercenary, played by its
/// NetMessage_PlaySpell. The fields are a guess: int mercenary local id, then the method's
/// parameters: int skill id, int target local id (-1: none, as the cast report 100902 sends),
/// float facing angle.
/// </summary>
public class C100905_MercenPlaySpell_Back
{
    public static void parseData()
    {
        int _casterId = HKNetWorkMessageBack.ReadInt();
        int _spellId = HKNetWorkMessageBack.ReadInt();
        int _targetId = HKNetWorkMessageBack.ReadInt();
        float _angle = HKNetWorkMessageBack.ReadFloat();
        HKSpriteManager sprites = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
        // The caster is looked for among the mercenaries: the hero's, then the others'.
        HKSpriteL caster = null;
        if (null == sprites.Hero || !sprites.Hero.mercenLs.TryGetValue(_casterId.ToString(), out caster))
        {
            sprites.OthermerMercenLs.TryGetValue(_casterId.ToString(), out caster);
        }
        HKISpellByNet mercen = caster as HKISpellByNet;
        if (null == mercen)
        {
            return;
        }
        mercen.NetMessage_PlaySpell(_spellId, sprites.FindSpriteByLocalId(_targetId.ToString()), _angle);
    }
}
