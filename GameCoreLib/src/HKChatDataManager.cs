/*
 * Holds every chat record the client keeps, by channel. Incoming chat goes through AppendChat,
 * which picks or creates the channel's HKContactsData and refreshes the open chat window. Private
 * messages are filed under the other player's id. Voice messages take two steps: AddWaitVoice
 * stores the channel and receiver under the recording id. When the voice manager reports that id's
 * upload done, the chat message carrying the file ids is sent. Playback only tracks which file is
 * playing; both voice callbacks are subscribed in Awake.
 */
using System.Collections.Generic;
using gcloud_voice;

/// <summary>
/// 聊天数据:各频道的消息、私聊、邮件、邀请，以及语音消息
/// </summary>
public class HKChatDataManager : HKSingletonMonoBehaviour<HKChatDataManager>
{
    /// <summary>
    /// 每个频道最多保留的消息条数
    /// </summary>
    private const int MaxChatCount = 50;

    public HKContactsData sysNoticeData = new HKContactsData(HKSocialDefine.ChatChannel.SysNotice);
    public HKContactsData mailData = new HKContactsData(HKSocialDefine.ChatChannel.SysEmail);
    public HKContactsData worldChatData = new HKContactsData(HKSocialDefine.ChatChannel.WorldChat);
    public HKContactsData guildChatData = new HKContactsData(HKSocialDefine.ChatChannel.GuildChat);
    public HKContactsData teamChatData = new HKContactsData(HKSocialDefine.ChatChannel.TeamChat);
    public HKContactsData teamInviteData = new HKContactsData(HKSocialDefine.ChatChannel.TeamInvite);
    public HKContactsData guildInviteData = new HKContactsData(HKSocialDefine.ChatChannel.GuildInvite);

    /// <summary>
    /// 私聊，按对方的玩家id
    /// </summary>
    public Dictionary<int, HKContactsData> privateChatData = new Dictionary<int, HKContactsData>();

    /// <summary>
    /// 自己最近发过的话，新的在前
    /// </summary>
    public List<string> lastTalkList = new List<string>();

    /// <summary>
    /// 正在播放的语音文件id
    /// </summary>
    public string playing_fileId = string.Empty;

    /// <summary>
    /// What a pending recording needs for its later chat message: the channel and receiver name
    /// given to AddWaitVoice.
    /// </summary>
    private class WaitVoice
    {
        public HKSocialDefine.ChatChannel channel;
        public string receiveName;
    }

    // Recorded voices waiting for their upload, by the recording's id.
    private Dictionary<string, WaitVoice> waitVoices = new Dictionary<string, WaitVoice>();

    private void Awake()
    {
        HKGvoiceManager gvoice = HKSingletonMonoBehaviour<HKGvoiceManager>.GetInstance();
        // Subscribed in Awake, so the voice manager must be available when this object wakes.
        gvoice.OnUploadReccordFileCompleteHandler += OnUploadComplete;
        gvoice.OnPlayRecordFileCompleteHandler += OnPlayComplete;
    }

    /// <summary>
    /// 把一条消息放进它的频道；私聊放进对方的记录并标为未读。聊天窗口开着时刷新它。
    /// 频道不在这里保存时返回false
    /// </summary>
    public bool AppendChat(HKChatVo _vo)
    {
        HKContactsData data = null;
        // Only these channels keep history here; mail, invites and any other channel fall through
        // to the null check and return false without storing.
        switch (_vo.channel)
        {
            case HKSocialDefine.ChatChannel.SysNotice:
                data = sysNoticeData;
                break;
            case HKSocialDefine.ChatChannel.WorldChat:
                data = worldChatData;
                break;
            case HKSocialDefine.ChatChannel.GuildChat:
                data = guildChatData;
                break;
            case HKSocialDefine.ChatChannel.TeamChat:
                data = teamChatData;
                break;
            case HKSocialDefine.ChatChannel.Private:
                data = GetPrivateContact(_vo);
                break;
        }
        if (data == null)
        {
            return false;
        }

        data.ChatList.Add(_vo);
        // Keeps the newest 50: adding the 51st message drops the oldest one.
        if (data.ChatList.Count > MaxChatCount)
        {
            data.ChatList.RemoveAt(0);
        }

        HKChatWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKChatWindow>(HKUIDefine.WindowType.ChatWindow, false);
        if (window != null)
        {
            // Done only after the message is stored, so the window refresh already sees it in the
            // list.
            window.Refresh(_vo);
        }
        return true;
    }

    /// <summary>
    /// 加入一封邮件；同一id的邮件被替换
    /// </summary>
    public void AppendChat(HKMailVo _vo)
    {
        // A mail with an id already present replaces the old copy, and the new copy goes to the
        // end of the list; order is restored by HKContactsData.OrderList.
        mailData.MailList.RemoveAll(m => m.mail_id == _vo.mail_id);
        mailData.MailList.Add(_vo);
    }

    // The contact of a private message is the other side: the receiver when the hero sent it.
    private HKContactsData GetPrivateContact(HKChatVo _vo)
    {
        // Reads the hero's data without checks, so a hero with data must exist when a private
        // message arrives.
        int heroId = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id;
        // A system tip counts as received even if it carries the hero's id, so it is filed under
        // its sender id.
        bool sentByHero = _vo.sender_id == heroId && !_vo.isSystemTip;
        // Example: hero 100 sending to 200 and 200 sending to the hero both land in the record
        // keyed 200.
        int playerId = sentByHero ? _vo.receive_id : _vo.sender_id;

        HKContactsData data;
        if (!privateChatData.TryGetValue(playerId, out data))
        {
            data = new HKContactsData(HKSocialDefine.ChatChannel.Private);
            data.player_id = playerId;
            privateChatData.Add(playerId, data);
        }
        // The hero's own message only updates the receiver's name, when one is given, and leaves
        // the read state alone.
        if (sentByHero)
        {
            if (!string.IsNullOrEmpty(_vo.receive_name))
            {
                data.player_name = _vo.receive_name;
            }
        }
        else if (!_vo.isSystemTip)
        {
            data.player_name = _vo.sender_name;
            data.player_level = _vo.sender_level;
            data.player_gs = _vo.sender_gs;
            data.player_job = _vo.sender_job;
            data.vipLevel = _vo.vipLevel;
            // Only a real incoming message marks the contact unread; system tips change neither
            // the profile nor the read state.
            data.SetReadState(false);
        }
        return data;
    }

    /// <summary>
    /// 私聊对象，没有返回null
    /// </summary>
    public HKContactsData GetContactByPlayerId(int _playerId)
    {
        HKContactsData data;
        privateChatData.TryGetValue(_playerId, out data);
        return data;
    }

    /// <summary>
    /// 按名字找私聊对象，没有返回null
    /// </summary>
    public HKContactsData GetContactByPlayerName(string _playerName)
    {
        if (string.IsNullOrEmpty(_playerName))
        {
            return null;
        }
        // A linear scan that returns the first contact with that name.
        foreach (var data in privateChatData.Values)
        {
            if (data.player_name == _playerName)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// 好友列表转成的私聊对象
    /// </summary>
    public List<HKContactsData> GetFriendsContactsData()
    {
        List<HKContactsData> list = new List<HKContactsData>();
        List<HKFriendVo> friends = HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().GetFriendsList();
        for (int i = 0; i < friends.Count; i++)
        {
            HKFriendVo friend = friends[i];
            // New objects are built on every call; their chat lists are empty and not linked to
            // the private chat records.
            HKContactsData data = new HKContactsData(HKSocialDefine.ChatChannel.Private);
            data.player_id = friend.player_id;
            data.player_name = friend.player_name;
            data.player_level = friend.player_level;
            data.player_gs = friend.player_gs;
            data.player_job = friend.player_job;
            data.vipLevel = friend.player_vip_level;
            list.Add(data);
        }
        return list;
    }

    /// <summary>
    /// 最近私聊过、还不是好友的玩家
    /// </summary>
    public List<HKContactsData> GetRecommendContactsData()
    {
        List<HKContactsData> list = new List<HKContactsData>();
        HKFriendsListDataManager friends = HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance();
        foreach (var data in privateChatData.Values)
        {
            // Every private contact that is not a friend is included, also those created only by
            // messages the hero sent.
            if (!friends.Exist_Friend(data.player_id))
            {
                list.Add(data);
            }
        }
        return list;
    }

    /// <summary>
    /// 录好的语音(已开始上传)等上传完成后再发出
    /// </summary>
    public void AddWaitVoice(string _voiceId, HKSocialDefine.ChatChannel _channel, string _receiveName)
    {
        // Registering the same recording id again overwrites the pending channel and receiver.
        waitVoices[_voiceId] = new WaitVoice { channel = _channel, receiveName = _receiveName };
    }

    private void OnUploadComplete(IGCloudVoice.GCloudVoiceCompleteCode _code, string _fileUniqueName, string _fileId)
    {
        WaitVoice wait;
        if (!waitVoices.TryGetValue(_fileUniqueName, out wait))
        {
            return;
        }
        // Removed before the result is checked, so a failed upload is dropped and its message is
        // never sent.
        waitVoices.Remove(_fileUniqueName);
        if (_code != IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE)
        {
            return;
        }
        // Read back by C101011_Chat_Back as "voice_id|voice_fileId".
        HKRequestManager.getInstance().SendChatMessage(wait.channel, -1, wait.receiveName, HKSocialDefine.ChatType.Voice, _fileUniqueName + "|" + _fileId);
    }

    /// <summary>
    /// 语音的秒数
    /// </summary>
    public float GetVoiceLenght(string _voiceId)
    {
        return HKSingletonMonoBehaviour<HKGvoiceManager>.GetInstance().GetRecordLength(_voiceId);
    }

    /// <summary>
    /// 播放一条语音
    /// </summary>
    public void PlayVoice(string _fileId)
    {
        // Set before playback starts, so the id is already recorded when playback begins.
        playing_fileId = _fileId;
        HKSingletonMonoBehaviour<HKGvoiceManager>.GetInstance().PlayRecord(_fileId);
    }

    private void OnPlayComplete(IGCloudVoice.GCloudVoiceCompleteCode _code, string _fileUniqueName)
    {
        // Cleared on any completion result and whatever file finished, since only one file is
        // tracked.
        playing_fileId = string.Empty;
    }
}
