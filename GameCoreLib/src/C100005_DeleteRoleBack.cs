using VelbeLio;

/// <summary>
/// 删除角色返回: the id of the deleted role (0 when nothing was deleted), which the role
/// selection window takes off its slots.
/// Field order guessed: the id, as deleteHeroDataBack takes it.
/// </summary>
public class C100005_DeleteRoleBack
{
    public static void parseData()
    {
        int id = HKNetWorkMessageBack.ReadInt();
        C100003_RoleListBack.rolelistDatas.RemoveAll(d => d.id == id);
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        HKUISelectRoleWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUISelectRoleWindow>(HKUIDefine.WindowType.SelectRole, false);
        if (null != window)
        {
            window.deleteHeroDataBack(id);
        }
    }
}
