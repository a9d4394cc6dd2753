/// <summary>
/// 再次进入塔(the reply to RequestEnterTowerAgain, from the fail window): read as the enter reply
/// (a guess).
/// </summary>
public class C105306_EnterTowerAgain_Back
{
    public static void parseData()
    {
        C105303_EnterTower_Back.parseData();
    }
}
