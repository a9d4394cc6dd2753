/// <summary>
/// 擂台赛报名(the reply to joinLeiTaiSai): the player is signed up. No fields (a guess).
/// </summary>
public class C101321_JoinLeiTaiSai_Back
{
    public static void parseData()
    {
        HKLeiTaiSaiData.isBaoMing = true;
        C101325_LeiTaiSaiInfo_Back.RefreshWindow();
    }
}
