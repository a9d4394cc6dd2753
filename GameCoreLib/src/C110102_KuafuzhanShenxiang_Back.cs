using VelbeLio;

/// <summary>
/// 神像数据(the reply to HKRequestKuafuzhanManager.RequestShenxiangWin): the big statue, then the
/// small one, as the statue window's SetData takes them; each in the order of
/// HKUIShenxiangItemModel's fields after its type: statues left, then collections left (a guess).
/// </summary>
public class C110102_KuafuzhanShenxiang_Back
{
    public static void parseData()
    {
        HKUIShenxiangItemModel big = ReadModel(HKKuafuzhanDefine.ShenxiangType.Big);
        HKUIShenxiangItemModel small = ReadModel(HKKuafuzhanDefine.ShenxiangType.Small);
        HKUIKuafuzhanShenxiangWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIKuafuzhanShenxiangWindow>(HKUIDefine.WindowType.KuafuzhanShenxiangWindow);
        if (window != null)
        {
            window.SetData(big, small);
        }
    }

    private static HKUIShenxiangItemModel ReadModel(HKKuafuzhanDefine.ShenxiangType _type)
    {
        HKUIShenxiangItemModel model = new HKUIShenxiangItemModel();
        model.type = _type;
        model.lastShenxiangNum = HKNetWorkMessageBack.ReadInt();
        model.lastCollectionNum = HKNetWorkMessageBack.ReadInt();
        return model;
    }
}
