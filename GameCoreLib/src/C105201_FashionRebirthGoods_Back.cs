/// <summary>
/// 时装物品返回 (GetFashionRebirthGoods): the player's fashions, each kept in
/// HKFashionChestDataManager. The code names no field order: a short count, then for each the
/// fields of HKFashionEquipVo - the int fashion id (its model), byte position, short refine level
/// and int chips used (widths are guesses).
/// </summary>
public class C105201_FashionRebirthGoods_Back
{
    public static void parseData()
    {
        int count = VelbeLio.HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKFashionEquipVo vo = new HKFashionEquipVo();
            int fashionId = VelbeLio.HKNetWorkMessageBack.ReadInt();
            vo.model = DataBaseManager<HKFashionDataManager, table_fashion>.GetInstance().GetFashionById(fashionId);
            vo.position = VelbeLio.HKNetWorkMessageBack.ReadByte();
            vo.refineLevel = VelbeLio.HKNetWorkMessageBack.ReadShort();
            vo.useChipNum = VelbeLio.HKNetWorkMessageBack.ReadInt();
            if (vo.model != null)
            {
                HKSingletonMonoBehaviour<HKFashionChestDataManager>.GetInstance().AddFashion(vo);
            }
        }
        HKFashionEquipWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKFashionEquipWindow>(HKUIDefine.WindowType.FashionEquipWindow, false);
        if (null != win && HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.FashionEquipWindow))
        {
            win.RefreshData();
        }
    }
}
