/// <summary>
/// 创建角色返回: the role the server created. It joins the role list and, as the create window
/// set HKSpriteManager.heroId aside for it, enters the game at once.
/// Field order: the role as C100003_RoleListBack.ReadRole reads it (guessed).
/// </summary>
public class C100004_CreateRoleBack
{
    public static void parseData()
    {
        HKHeroData data = C100003_RoleListBack.ReadRole();
        data.isLastLogin = 1;
        C100003_RoleListBack.rolelistDatas.Add(data);
        HKSpriteManager.heroId = data.id;
        HKRequestManager.getInstance().reqJoinGame(data.id);
    }
}
