/// <summary>
/// 再次挑战(the reply to reqInstanceTryAgain): the same instance is entered again, read as the
/// enter reply reads it (a guess).
/// </summary>
public class C101108_InstanceTryAgain_Back
{
    public static void parseData()
    {
        C101101_InstanceEnter_Back.parseData();
    }
}
