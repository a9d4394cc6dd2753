/*
 * Carries no fields and only calls the mall manager's melting callback.
 */
using VelbeLio;


public class C_101815_Melting_Back
{
    static public void parseData()
    {
        HKRequestMallManager.MeltingBack();
    }
}
