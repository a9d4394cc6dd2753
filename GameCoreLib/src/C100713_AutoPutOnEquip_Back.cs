/// <summary>
/// 一键穿戴装备 (reqAutoPutOnEquip): the records of the items that moved, as
/// HKItemBaseCommand.parseItemData reads them; the automatic putting on is over.
/// </summary>
public class C100713_AutoPutOnEquip_Back
{
    public static void parseData()
    {
        HKItemBaseCommand.updateItems(HKItemBaseCommand.parseItemData());
        HKApplicationDefine.autoPutOnEquip.isAutoPutOnIng = false;
    }
}
