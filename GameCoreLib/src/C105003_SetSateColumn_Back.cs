using static HKSpriteDefine;

/// <summary>
/// 设置转盘栏位返回: the form takes the column; the turned window orders its forms by it, and the
/// form put on the column is the one the fight's transform button turns the hero into.
/// The code names no field order: byte column index then byte form, as reqSetSateColumn sends them.
/// </summary>
public class C105003_SetSateColumn_Back
{
    public static void parseData()
    {
        int columnIndex = VelbeLio.HKNetWorkMessageBack.ReadByte();
        HKPlayerState state = (HKPlayerState)VelbeLio.HKNetWorkMessageBack.ReadByte();
        C105002_TurnedUpgrade_Back.GetTurnedItem(state).SortOrderId = columnIndex;
        HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().selectedState = state;
        HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().SetState_Back();
    }
}
