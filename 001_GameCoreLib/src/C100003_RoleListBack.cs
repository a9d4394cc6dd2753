using System.Collections.Generic;

/// <summary>
/// 角色列表返回: the account's roles on this server, which the role selection window shows.
/// No first-commit line fixes the reply's read order, so no parseData is written here.
/// </summary>
public class C100003_RoleListBack
{
    public static List<HKHeroData> rolelistDatas = new List<HKHeroData>();
}
