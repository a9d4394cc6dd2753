using VelbeLio;

/// <summary>
/// 请求显示神兵界面的返回 (106101, ReqShowShenBingMenuWin): the deity weapons the hero has, each its
/// shop row id and its state (0 not worn, 1 worn), put in HKUIRoleInfoViewData.ShenBingHasList
/// (ShenBingHasListAdd, anew on each reply), and the role info's deity list redrawn while it is open
/// (ShowShenBingBag). The layout is a guess: a byte count (as 106111's), then each int shop id and
/// int state, the two ints ShenBingHasListAdd takes.
/// </summary>
public class C106101_ShenBingHasList_Back
{
    public static void parseData()
    {
        HKUIRoleInfoViewData data = HKSingletonInst<HKUIRoleInfoViewData>.GetInstance();
        data.ShenBingHasList.Clear();
        byte count = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < count; i++)
        {
            int shopId = HKNetWorkMessageBack.ReadInt();
            int state = HKNetWorkMessageBack.ReadInt();
            data.ShenBingHasListAdd(new int[] { shopId, state });
        }
        data.ShowShenBingBag();
    }
}
