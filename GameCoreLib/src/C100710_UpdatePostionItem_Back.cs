/// <summary>
/// 穿上/卸下装备 (reqUpdatePostionItem): the records of the items that moved (the piece put on,
/// the one it replaced), as HKItemBaseCommand.parseItemData reads them.
/// </summary>
public class C100710_UpdatePostionItem_Back
{
    public static void parseData()
    {
        HKItemBaseCommand.updateItems(HKItemBaseCommand.parseItemData());
    }
}
