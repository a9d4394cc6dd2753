/*
 * Sends guild boss requests and applies their replies to open windows. Each Request method sends a
 * fixed opcode with its arguments through HKRequestManager. The Back methods are called by message
 * decoders and update HKUIGuildBossWindow or HKUIGuildBossRewardManageWindow only while that
 * window is present, and for list replies only while its tip panel is active. When the window is
 * closed the reply is dropped, except that boss progress is also stored in HKGuildNetData.
 */
using System.Collections.Generic;
using UnityEngine;
using VelbeLio;
using XLua;
using GameCore;

[Hotfix]
[LuaCallCSharp]
public class HKRequestGuildBossManager {

    public enum TeamType {
        GuildTeam =1
    }

    public static void RequestEnterScene(int _id)
    {
        HKRequestManager.getInstance().SendParams(106901, new object[] { _id });
    }
    public static void RequestGuildBossChapter()
    {
        HKRequestManager.getInstance().SendParams(106903, new object[] { });
    }

    public static void RequestGuildBossRewardList()
    {
        HKRequestManager.getInstance().SendParams(106904, new object[] { });
    }

    public static void RequestGuildBossRewardGet(int _itemId)
    {
        HKRequestManager.getInstance().SendParams(106905, new object[] { _itemId });
    }

    public static void RequestGuildBossAllotRecord()
    {
        HKRequestManager.getInstance().SendParams(106906, new object[] { });
    }

    public static void RequestGuildManageBossOpenWin(int _itemId)
    {
        HKRequestManager.getInstance().SendParams(106908, new object[] { _itemId });
    }

    public static void RequestGuildManageBossreceive(int _itemId,int _roleId,int _shunwei)
    {
        // The rank is sent as a byte, and values above 255 wrap in C#'s default unchecked context,
        // so 300 becomes 44.
        HKRequestManager.getInstance().SendParams(106909, new object[] {_itemId, _roleId, (byte)_shunwei});
    }


    public static void GuildBossProgressBack(int _id)
    {
        // Progress is stored before the window check so it is kept even while the window is
        // closed.
        HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().SetGuildBoss(_id);

        HKUIGuildBossWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildBossWindow>(HKUIDefine.WindowType.GuildBossWindow);
        if (null != _window)
        {
            _window.SetProgress();
        }
    }

    public static void GuildBossRewardListBack(List<HKUIGuildBossRewardModel> _list , bool _openWin, Dictionary<int , HKUIGuildBossRewardModel> _refreshDic)
    {
        HKUIGuildBossWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildBossWindow>(HKUIDefine.WindowType.GuildBossWindow);
        if (null != _window && _window.rewardTip.gameObject.activeInHierarchy)
        {
            // The flag chooses between a full list redraw and a refresh from the dictionary.
            if (_openWin)
            {
                _window.rewardTip.GuildBossRewardListBack(_list);
            }
            else {
                _window.rewardTip.GuildBossRewardGetBack(_refreshDic);
            }
        }
    }

    public static void GuildBossAllotRecordBack(List<HKUIGuildBossAllotRecordModel> _list)
    {
        HKUIGuildBossWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildBossWindow>(HKUIDefine.WindowType.GuildBossWindow);
        if (null != _window && _window.allotRecordTip.gameObject.activeInHierarchy)
        {
            _window.allotRecordTip.SetData(_list);

        }
    }

    public static void GuildManageBossOpenWinBack(int _itemId, List<HKUIGuildBossRewardManageItemModel> _list,bool _openWin)
    {
        HKUIGuildBossRewardManageWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildBossRewardManageWindow>(HKUIDefine.WindowType.GuildBossRewardManageWindow);
        if (null == _window)
        {
            return;
        }
        // When false, only receive counts are updated, and the list becomes a map from member id
        // to receive count. For example, rows (id 5, count 2) and (id 9, count 0) give {5:2, 9:0}.
        // A repeated member id makes Add throw.
        if (_openWin)
        {
            _window.SetData(_itemId, _list);
        }
        else {
            Dictionary<int, int> _dic = new Dictionary<int, int>();
            for (int i = 0; i < _list.Count; i++)
            {
                var _item = _list[i];
                _dic.Add(_item.id, _item.receiveNum);
            }
            _window.ChangeReceiveNumBack(_itemId, _dic);
        }
    }
}
