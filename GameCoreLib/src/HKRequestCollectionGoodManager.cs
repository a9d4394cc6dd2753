/*
 * Sends a goods-collection request to the server and passes the server's confirm and cancel
 * replies to the HKCollectionGoodDataManager singleton, turning int ids back into strings.
 */
using System.Runtime.CompilerServices;

public class HKRequestCollectionGoodManager
{
    public static void RequestCollection(string _goodId)
    {
        // int.Parse throws on an id that is not a decimal integer, so the request goes out only
        // for numeric ids.
        HKRequestManager.getInstance().SendParams(0x19fa1, new object[] { int.Parse(_goodId), (byte)5 });
    }

    public static void CollectionStateBack(int _id, bool _isSure)
    {
        if (_isSure)
        {
            HKSingletonMonoBehaviour<HKCollectionGoodDataManager>.GetInstance().CollectionPickUp(_id.ToString());
        }
        else
        {
            // On a refusal, the current collection id is cleared.
            HKSingletonMonoBehaviour<HKCollectionGoodDataManager>.GetInstance().currCollectionGoodLId = string.Empty;
        }
    }

    public static void CollectionCancelBack(int _id)
    {
        HKSingletonMonoBehaviour<HKCollectionGoodDataManager>.GetInstance().CollectionHeroCancelById(_id.ToString());
    }
}
