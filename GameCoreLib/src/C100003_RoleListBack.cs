using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 角色列表返回: the account's roles on this server. The login panel closes and the role scene
/// (HKScene_CH_Show) loads, whose state shows them, or the create window when there is none.
/// Field order guessed (no code names it): the count (short), then each role as
/// ReadRole reads it, then its isLastLogin (int), in the order of HKHeroData's fields.
/// </summary>
public class C100003_RoleListBack
{
    public static List<HKHeroData> rolelistDatas = new List<HKHeroData>();

    public static void parseData()
    {
        rolelistDatas = new List<HKHeroData>();
        short count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKHeroData data = ReadRole();
            data.isLastLogin = HKNetWorkMessageBack.ReadInt();
            rolelistDatas.Add(data);
        }
        Assets.CymeRix.HKTest.test_drasanex.menu.loginWindow.HKLoginWindowManager.GetInstance().Close();
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_CH_Show");
    }

    /// <summary>
    /// One role as the login replies (100003, 100004, 100006) give it. Field order guessed, in the
    /// order of HKSpriteData's fields that the role list shows: id, name, occupation, level.
    /// </summary>
    public static HKHeroData ReadRole()
    {
        HKHeroData data = new HKHeroData();
        data.id = HKNetWorkMessageBack.ReadInt();
        data.m_name = HKNetWorkMessageBack.ReadString();
        data.m_name_i18n = data.m_name;
        data.occupation = HKNetWorkMessageBack.ReadInt();
        data.level = HKNetWorkMessageBack.ReadInt();
        return data;
    }
}
