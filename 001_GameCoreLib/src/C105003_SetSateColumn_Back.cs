using static HKSpriteDefine;

/// <summary>
/// 设置转盘栏位返回: the form takes the column; the turned window orders its forms by it.
/// The code names no field order: byte column index then byte form, as reqSetSateColumn sends them.
/// </summary>
public class C105003_SetSateColumn_Back
{
    public static void parseData()
    {
        int columnIndex = VelbeLio.HKNetWorkMessageBack.ReadByte();
        HKPlayerState state = (HKPlayerState)VelbeLio.HKNetWorkMessageBack.ReadByte();
        C105002_TurnedUpgrade_Back.GetTurnedItem(state).SortOrderId = columnIndex;
        HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().SetState_Back();
    }
}
