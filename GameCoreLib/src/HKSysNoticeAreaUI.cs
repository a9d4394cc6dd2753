/*
 * Rebuilds the system notice text by joining the content of every notice from the chat data
 * manager, each followed by a newline, then sets the progress bar to zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKSysNoticeAreaUI : MonoBehaviour
{
    public UILabel msgLabel;

    public UIProgressBar progressBar;

    HKContactsData voData;

    public void Refresh()
    {
        this.voData=HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().sysNoticeData;
        
        List<HKChatVo> chatList = voData.ChatList;
        string c = string.Empty;
        var count = chatList.Count;
        for (var i = 0; i < count; i++)
        {
            // An empty list gives an empty label, and the last notice also keeps a trailing
            // newline.
            c = c + chatList[i].AdvContent + "\n";
        }
        this.msgLabel.text=c;

        progressBar.value = 0;
    }
}
