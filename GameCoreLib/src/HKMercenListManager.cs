/*
 * Decides whether one mercenary entry in a list shows a tip marker, which happens only when the
 * list came from source 1. IsSingleMercenItemTips applies the stored comeFrome to
 * IsMercenShowTips, which checks the entry's unread flag and then asks HKMercenRedManager in a
 * fixed order.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using XLua;

[Hotfix]
public class HKMercenListManager : HKSingletonMonoBehaviour<HKMercenListManager>
{
    //列表来源界面
    public int comeFrome = 1;

    //n个佣兵列表
    public List<HKMercenBaseData> selectedItemList = new List<HKMercenBaseData>();

    /// <summary>
    /// 默认显示对应的tips
    /// </summary>
    public bool IsSingleMercenItemTips(HKMercenBaseData _baseData)
    {
        // Any source other than 1 shows no tip, so no further checks run.
        if (comeFrome != 1)
        {
            return false;
        }

        return IsMercenShowTips(_baseData, comeFrome);
    }

    public bool IsMercenShowTips(HKMercenBaseData _currData, int _comeFrome)
    {
        if (_comeFrome != 1)
        {
            return false;
        }

        // _currData must be non-null here. Checks stop at the first true one, so an unread entry
        // returns true without querying HKMercenRedManager.
        if (_currData.unread)
        {
            return true;
        }

        if (HKMercenRedManager.GetInstance().MercenUpLevelSingleTip(_currData))
        {
            return true;
        }

        if (HKMercenRedManager.GetInstance().MercenResonanceSingleTip(_currData))
        {
            return true;
        }

        if (HKMercenRedManager.GetInstance().MercenGoFigthSingleTip(_currData))
        {
            return true;
        }

        if (HKMercenRedManager.GetInstance().MercenHaloSingleTip(_currData))
        {
            return true;
        }

        if (HKMercenRedManager.GetInstance().MercenUpStarSingleTip(_currData))
        {
            return true;
        }

        if (HKMercenRedManager.GetInstance().MercenSkillSingleTip(_currData))
        {
            return true;
        }
        // Reached only for a read entry that passes none of the six manager checks.
        return false;
    }
}
