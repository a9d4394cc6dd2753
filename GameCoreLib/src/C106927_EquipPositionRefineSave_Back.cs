using System.Collections.Generic;

/// <summary>
/// 保存精炼结果 (reqEquipPositionRefine_Save): the slot's record
/// (C106919_EquipPosition_Back.parseEquipPosition) with the saved lines and no preview. The refine
/// tab redraws without the reroll effect (execute type 2, a guess: only 1 plays it).
/// </summary>
public class C106927_EquipPositionRefineSave_Back
{
    public static void parseData()
    {
        C106919_EquipPosition_Back.updatePositions(new List<HKEquipPosition> { C106919_EquipPosition_Back.parseEquipPosition() });
        GameCoreLib.HKRefine window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<GameCoreLib.HKRefine>(HKUIDefine.WindowType.Forge_Refine, false);
        if (null != window)
            window.ExecuteSucceed(2);
    }
}
