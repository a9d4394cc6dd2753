/*
 * Builds a one-line preview text for a contact entry. Chat messages show their content, with voice
 * messages marked. Team and guild invite entries show how many invites are waiting, counted from
 * the chat data manager's lists.
 */
using UnityEngine;

public class HKSimpleChatItem : MonoBehaviour
{
    public UILabel msg_txt;

    public int maxWidth = 280;

    public void SetData(HKContactVo dataVo)
    {
        msg_txt.text =  this.parseMsg(dataVo);
    }

    private string parseMsg(HKContactVo dataVo)
    {
        string _strRet = string.Empty;
        HKChatVo _chatVo = dataVo as HKChatVo;
        // A chat message takes priority and returns before its channel is checked.
        if(_chatVo != null)
        {
            _strRet = _chatVo.AdvContent;
            if(_chatVo.isVoice)
            {
                _strRet += "[Voice msg]";
            }
            return _strRet;
        }
        // Any channel other than the two invite kinds leaves the text empty.
        switch(dataVo.channel)
        {
            case HKSocialDefine.ChatChannel.TeamInvite:
            {
                string _strTmp = string.Format("You have received {0} team invitation",HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().teamInviteData.TeamIntaiveList.Count);
	            _strRet = "Team" + "[" + HKFontColorDefine.H_99ADE5 + "]" + _strTmp + "[-]";
            }
                break;
            case HKSocialDefine.ChatChannel.GuildInvite:
            {
                string _strTmp = string.Format("You have received {0} guild invitation(s)",HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().guildInviteData.GuildIntaiveList.Count);
	            _strRet = "Guild" + "[" + HKFontColorDefine.H_99ADE5 + "]" + _strTmp + "[-]";
            }
                break;
        }
        return _strRet;
    }
}
