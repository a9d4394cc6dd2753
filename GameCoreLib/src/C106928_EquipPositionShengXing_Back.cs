using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 升星 (reqEquipPositionShengXing): the slot's record (C106919_EquipPosition_Back.parseEquipPosition),
/// then whether the star went up (a bool, ExecuteBack's parameter). The layout is a guess.
/// </summary>
public class C106928_EquipPositionShengXing_Back
{
    public static void parseData()
    {
        C106919_EquipPosition_Back.updatePositions(new List<HKEquipPosition> { C106919_EquipPosition_Back.parseEquipPosition() });
        bool succeed = HKNetWorkMessageBack.ReadBool();
        HKShengXing window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKShengXing>(HKUIDefine.WindowType.Forge_Shengxing, false);
        if (null != window)
            window.ExecuteBack(succeed);
    }
}
