/*
 * Reads a record id and its price and forwards both to the mall manager.
 */
using VelbeLio;


public class C_101804_SingleItemPrice_Back
{
    static public void parseData()
    {
        int reId = HKNetWorkMessageBack.ReadInt();
        int price = HKNetWorkMessageBack.ReadInt();
        HKRequestMallManager.Mall_101804_Back(reId,price);
    }
}
