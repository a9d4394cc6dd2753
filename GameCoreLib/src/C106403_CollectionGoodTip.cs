/*
 * Reads a one-byte count of item entries, each an int model id and a short amount. It shows a
 * quality-colored "Obtained" tip for each entry, then marks the ruins box red after the loop, even
 * when the count is zero.
 */
using VelbeLio;

public class C106403_CollectionGoodTip
{
    static public void parseData()
    {
        int loop1 = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < loop1; ++i)
        {
            int _model_id = HKNetWorkMessageBack.ReadInt();  
            short _num = HKNetWorkMessageBack.ReadShort();  
            table_item_model _model = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_model_id);
            // _model is dereferenced directly, so every model id in this message needs a row in
            // the item table.
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Obtained {0} x [77e8ef]{1}[-]", HKItemDefine.ColoringByQuality(_model.name_i18n, _model.grade), "[77e8ef]" + _num + "[-]"), 0);
           
        }
        HKRequestRuinsManager.SetBoxRed();
    }
}
