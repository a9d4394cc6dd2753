/// <summary>
/// 道具变化: the server's records of the items whose count or place changed (rewards, costs,
/// drops). The command id is a guess (the code names none; after the bag list 100714); the fields
/// are HKItemBaseCommand.parseItemData's, each num the new total owned.
/// </summary>
public class C100715_ItemChange_Back
{
    public static void parseData()
    {
        HKItemBaseCommand.updateItems(HKItemBaseCommand.parseItemData());
    }
}
