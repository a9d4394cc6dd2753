/// <summary>
/// 佣兵技能升级(升华)返回. The code names no field order: read in the order of
/// HKUIMercenSkillUI.SetDataForUpGradeBack's parameters - byte type (1 upgraded, 2 unlocked), int
/// mercenary id, int spell id, int spell level - then the mercenary, read as
/// C101201_MercenEnlist_Back reads one.
/// </summary>
public class C101204_MercenUpdateSpell_Back
{
    public static void parseData()
    {
        int type = VelbeLio.HKNetWorkMessageBack.ReadByte();
        int mercenId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int spellId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int spellLevel = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKMercenBaseData data = C101201_MercenEnlist_Back.SetMercen(C101201_MercenEnlist_Back.ReadMercen());
        data.spellData[spellId] = spellLevel;
        HKUIMercenSkillUI win = C101201_MercenEnlist_Back.GetOpenWindow<HKUIMercenSkillUI>(HKUIDefine.WindowType.MercenSkillUpgradeWindow);
        if (null != win)
        {
            win.SetDataForUpGradeBack(type, mercenId, spellId, spellLevel, data);
        }
    }
}
