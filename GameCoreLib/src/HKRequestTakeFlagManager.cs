/*
 * Static bridge between the flag pickup flow and the network: it sends the start-pickup request
 * and passes the start and cancel replies to the HKTakeFlagDataManager singleton, turning the int
 * id into its string key.
 */
using XLua;

public class HKRequestTakeFlagManager
{
    public HKRequestTakeFlagManager()
    {
    }

    /// <summary>
    /// 请求开始拾取
    /// </summary>
    public static void RequestCollection(string _goodId)
    {
        // The string id must parse as an int, since int.Parse throws on a non-numeric id.
        HKRequestManager.getInstance().SendParams(106401, int.Parse(_goodId), (byte)9);
    }

    /// <summary>
    /// 太阳神拾取物品状态回调(开始拾取)
    /// </summary>
    public static void CollectionStateBack(int _id, bool _isSure)
    {
        if (!_isSure)
        {
            // A refused pickup clears the pending id, so RequestCollection will accept the same
            // flag again.
            HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance().currTakeFlagId = string.Empty;
        }
        else
        {
            HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance().CollectionPickUp(_id.ToString());
        }
    }

    /// <summary>
    /// 停止拾取 回调
    /// </summary>
    public static void CollectionCancelBack(int _id)
    {
        HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance().CollectionHeroCancelById(_id.ToString());
    }
}
