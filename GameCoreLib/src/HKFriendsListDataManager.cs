/*
 * Holds the player's social data in memory. Friends and blacklisted players are kept in
 * dictionaries keyed by player id, and pending friend requests in a list, along with stamina
 * counters and a list of add-friend reminders. Callers fill the public collections directly. The
 * getters return new lists of the dictionary values but the live request list. Lookups go by id
 * through the dictionaries, or by name through a linear scan.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class HKFriendsListDataManager : HKSingletonMonoBehaviour<HKFriendsListDataManager>
{
    public Dictionary<int, HKFriendVo> forbiddenDict = new Dictionary<int, HKFriendVo>();  //黑名单管理
    public Dictionary<int, HKFriendVo> friendsDict = new Dictionary<int, HKFriendVo>();  //好友管理
    public List<HKFriendVo> makingFriendsQueue = new List<HKFriendVo>();  //待添加列表
    public int receive_sp = 0;  //领取过的体力
    public int give_sp_count = 0;  //赠送的体力次数
    public List<int> makingFriendTipList = new List<int>();//加好友提醒

    /// <summary>
    ///  清除数据
    /// </summary>
    public void ClearData()
    {
        forbiddenDict.Clear();
        friendsDict.Clear();
        makingFriendsQueue.Clear();
        // This resets the blacklist, friends, requests and receive_sp, while give_sp_count and
        // makingFriendTipList keep their values.
        receive_sp = 0;
    }

    /// <summary>
    /// 获得好友管理列表
    /// </summary>
    /// <returns></returns>
    public List<HKFriendVo> GetFriendsList()
    {
        // A new list is built on each call, so adding or removing entries in it leaves friendsDict
        // unchanged, though the HKFriendVo objects are shared.
        return friendsDict.Values.ToList();
    }

    /// <summary>
    /// 获得屏蔽管理列表
    /// </summary>
    /// <returns></returns>
    public List<HKFriendVo> GetFrobiddenList()
    {
        return forbiddenDict.Values.ToList();
    }

    /// <summary>
    /// 获得好友申请列表
    /// </summary>
    /// <returns></returns>
    public List<HKFriendVo> GetMakingFriends()
    {
        // This returns the stored list itself, so callers that modify it change the queue.
        return makingFriendsQueue;
    }

    /// <summary>
    /// 移除邀请
    /// </summary>
    /// <param name="player_id"></param>
    public void RemoveInvite(int player_id)
    {
        //从邀请列表中移除
        for (int i = 0; i < makingFriendsQueue.Count; i++)
        {
            if (makingFriendsQueue[i].player_id == player_id)
            {
                // Only the first request with this id is removed. The break also keeps the loop
                // from skipping an element after RemoveAt.
                makingFriendsQueue.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// 刷新好友在线状态
    /// </summary>
    /// <param name="_player_id"></param>
    /// <param name="_onLine"></param>
    public void ChangeOnLineState(int _player_id, bool _onLine)
    {
        HKFriendVo _vo = null;
        if (friendsDict.TryGetValue(_player_id, out _vo))
        {
            // Ids that are not in friendsDict are ignored.
            _vo.onLine = _onLine ;
        }
    }


    /// <summary>
    /// 是否已经添加好友
    /// </summary>
    /// <param name="player_id"></param>
    /// <returns></returns>
    public bool Exist_Friend(int player_id)
    {
        return friendsDict.ContainsKey(player_id);
    }

    /// <summary>
    /// 是否已经添加好友
    /// </summary>
    /// <param name="player_Name"></param>
    /// <returns></returns>
    public bool Exist_Friend(string player_Name)
    {
        // The name lookup is a linear scan using exact, case-sensitive string comparison.
        List<HKFriendVo> friendsList = friendsDict.Values.ToList();
        for (int i = 0; i < friendsList.Count; i++)
        {
            if (friendsList[i].player_name == player_Name)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否已经屏蔽好友
    /// </summary>
    /// <param name="player_id"></param>
    /// <returns></returns>
    public bool Exist_Forbidden(int player_id)
    {
        return forbiddenDict.ContainsKey(player_id);
    }

    /// <summary>
    /// 是否已经屏蔽好友
    /// </summary>
    /// <param name="player_Name"></param>
    /// <returns></returns>
    public int Exist_Forbidden(string player_Name)
    {
        List<HKFriendVo> friendsList = forbiddenDict.Values.ToList();
        for (int i = 0; i < friendsList.Count; i++)
        {
            if (friendsList[i].player_name == player_Name)
            {
                return friendsList[i].player_id;
            }
        }
        // A result of -1 means no blacklisted player has this name. Otherwise the id of the first
        // match is returned.
        return -1;
    }


    /// <summary>
    /// 检查好友添加提示
    /// </summary>
    public bool CheckFriendListTip()
    {
        // Returns true when at least one add-friend reminder is queued.
        return HKFriendsListDataManager.GetInstance().makingFriendTipList.Count > 0;
    }
}
