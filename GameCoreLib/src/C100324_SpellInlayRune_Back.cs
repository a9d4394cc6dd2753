/// <summary>
/// 符文镶嵌返回：主角技能上镶的符文（一个技能一个符文，镶新的换下旧的，如HKZSSFightSceneGUIMenu所做）。
/// The code names no field order: int spell id and short rune id, as SpellINLayRune sends them.
/// </summary>
public class C100324_SpellInlayRune_Back
{
    public static void parseData()
    {
        int spellId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int runeId = VelbeLio.HKNetWorkMessageBack.ReadShort();
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        HKSpellDataL spellL = hero == null ? null : hero.GetSpellDataById(spellId);
        if (spellL == null)
        {
            return;
        }
        spellL.Data.RunesList.Clear();
        spellL.Data.RunesList.Add(runeId);
    }
}
