/// <summary>
/// 技能按键设置返回：技能装到了快捷键上。原来在这个键上的技能卸下，这个技能原来的键空出。
/// The code names no field order: short skill id and byte key, as SkillKeyChange sends them.
/// </summary>
public class C100308_SkillKeyChange_Back
{
    public static void parseData()
    {
        int spellId = VelbeLio.HKNetWorkMessageBack.ReadShort();
        int key = VelbeLio.HKNetWorkMessageBack.ReadByte();

        HKSpellNetData netData = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance();
        HKSpellItemData data = netData.GetSpellItemDataById(spellId);
        if (data == null)
        {
            return;
        }
        if (data.key > 0 && netData.GetKeyInlaySpellId(data.key) == spellId)
        {
            netData.m_keyDic.Remove(data.key);
        }
        HKSpellItemData before = netData.GetSpellItemDataById(netData.GetKeyInlaySpellId(key));
        if (before != null)
        {
            before.key = 0;
        }
        netData.m_keyDic[key] = spellId;
        data.key = key;
        netData.m_spellInlayKey = key;
        // The hero fights with the skills on their new keys.
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (hero != null)
        {
            hero.ReinstallSpellKeys();
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.SpellInlay_Back, key);
    }
}
