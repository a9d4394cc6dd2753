/*
 * Reads a batch of mails from the network buffer and appends each one to the chat data manager. It
 * then sorts the stored mail list and reads one trailing byte. Event 1155 is broadcast only when
 * at least one mail arrived.
 */
using System.Collections.Generic;
using UnityEngine;
using VelbeLio;
//***************************
//所有邮件数据返回
//*********************
public class C100701_AllEmailData
{
    public static void parseData()
    {
        HKDebug.Log("所有邮件数据返回", "g");
        List<HKMailVo> mailDatas = HKMailBaseCommand.parseMailData();
        for (int i = 0; i < mailDatas.Count; i++)
        {
            HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().AppendChat(mailDatas[i]);
        }
        HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().mailData.OrderList();
        // This byte is read after the mail list, so it follows that list in the packet layout.
        bool isLast = HKNetWorkMessageBack.ReadByte() == 1;
        if (mailDatas.Count > 0)
        {
            HKEventSystem.getInstance().broadcastEvent(1155, null);
        }
    }//ce
}//ce
