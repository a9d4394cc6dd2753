using System.Collections.Generic;

/// <summary>
/// 精炼 (reqEquipPositionRefine): the slot's record (C106919_EquipPosition_Back.parseEquipPosition)
/// with the new refine result as its unsaved preview. The refine tab shows it with the reroll
/// effect (execute type 1).
/// </summary>
public class C106926_EquipPositionRefine_Back
{
    public static void parseData()
    {
        C106919_EquipPosition_Back.updatePositions(new List<HKEquipPosition> { C106919_EquipPosition_Back.parseEquipPosition() });
        GameCoreLib.HKRefine window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<GameCoreLib.HKRefine>(HKUIDefine.WindowType.Forge_Refine, false);
        if (null != window)
            window.ExecuteSucceed(1);
    }
}
