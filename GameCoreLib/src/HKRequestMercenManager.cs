/*
 * Sends the mercenary activation request and applies its reply. ActivateBack first updates
 * HKMercenNetData and refreshes the mercenary list, then passes the id and star to the group
 * window only when GetWindow returns one. SetMercenGroupList hands a group map straight to the
 * same data singleton.
 */
using UnityEngine;
using System.Collections.Generic;

using GameCoreLib;



public class HKRequestMercenManager
{
    #region 请求

    /// <summary>
    /// 激活
    /// </summary>
    /// <param name="_Id"></param>
    public static void RequestActivate(int _Id)
    {
        HKRequestManager.getInstance().SendParams(101251, _Id);
    }

    /// <summary>
    /// 激活返回
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_star"></param>
    public static void ActivateBack(int _id, int _star)
    {
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().MercenGroupActivateBack(_id, _star);

        //在这里才显示，因为如果通过网络，显示界面会有等待过程
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().MercenRreshList();

        HKUIMercenGroupUI win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIMercenGroupUI>(HKUIDefine.WindowType.MercenGroupWindow, false);
        // A null window skips only this update; the data changes above still apply.
        if(null!=win)
        {
            win.ActivateBack(_id, _star);
        }

    }

    public static void SetMercenGroupList(Dictionary<int, int> _dic)
    {
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().SetMercenGroupList(_dic);
    }

    #endregion
}
