using System.Collections.Generic;
using static HKSpriteDefine;

/// <summary>
/// 变身技能升级返回: the form skill's new level (HKTurnedData.turnedSkills). The code names no field
/// order: the int spell id, as reqTurnedSpellUpgrade sends it, then the level (short, a guess).
/// </summary>
public class C105005_TurnedSpellUpgrade_Back
{
    public static void parseData()
    {
        int spellId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int level = VelbeLio.HKNetWorkMessageBack.ReadShort();
        HKTurnedData data = HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().data;
        foreach (KeyValuePair<HKPlayerState, Dictionary<int, int>> skills in data.turnedSkills)
        {
            if (skills.Value.ContainsKey(spellId))
            {
                skills.Value[spellId] = level;
                break;
            }
        }
        // The skill tab reads a form skill's level from the hero's spell data.
        HKSpellItemData learned = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().GetSpellItemDataById(spellId);
        if (null != learned)
        {
            learned.level = level;
        }
        // The open skill tab shows the new level (RefreshActiveWindow would turn the panel to its
        // star tab).
        SoulWeakenActiveWindow activeWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<SoulWeakenActiveWindow>(HKUIDefine.WindowType.SoulWeakenActiveWindow, false);
        if (null != activeWin && activeWin.g_UpSkillPanel.activeInHierarchy)
        {
            SoulWeakenUpSkillPanel panel = activeWin.g_UpSkillPanel.GetComponent<SoulWeakenUpSkillPanel>();
            panel.SetData(panel.curState);
            activeWin.ShutReadPoint();
        }
    }
}
