/*
 * sellOut is true only when isLimitNum is positive and alreadyBuyNum has reached it, so a limit of
 * 0 never sells out.
 */
using UnityEngine;

public class HKUIMallCountDownModel : HKUIMallModelBase
{
    public bool sellOut { get { return isLimitNum > 0 && !(alreadyBuyNum < isLimitNum); } }

    public int haveNum
    {
        get { return CommonTools.GetHaveNum(itemId); }
    }

    public int orderId;
    public bool isRecommend;
    public int isLimitNum;
    public int alreadyBuyNum;
}
