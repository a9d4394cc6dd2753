/*
 * Reads one chat message from the network buffer into an HKChatVo, builds its display markup by
 * chat type, and passes it to the chat data manager. Header fields come first in a fixed order.
 * The type byte then decides what is read next: plain text, a full item record, a team id plus a
 * message, or a voice string. The model is stamped with Time.time and appended, and event 1156 is
 * broadcast with it when AppendChat returns false.
 */
using System;
using UnityEngine;
using VelbeLio;
//***************************
//聊天消息返回
//*********************
public class C101011_Chat_Back
{
    public static void parseData()
    {
        HKDebug.Log("聊天消息返回101011:", "g");
        HKChatVo model = new HKChatVo ();

        // Each read advances the shared buffer, so these reads must keep the packet's field order;
        // swapping two would misread every later field.
        model.channel = (HKSocialDefine.ChatChannel)HKNetWorkMessageBack.ReadByte();
        model.sender_id = HKNetWorkMessageBack.ReadInt();
        model.sender_gs = HKNetWorkMessageBack.ReadLong();
        model.sender_name = HKNetWorkMessageBack.ReadString();
        model.sender_level = HKNetWorkMessageBack.ReadShort();
        model.sender_job = (HKSpriteDefine.HKPlayerState)HKNetWorkMessageBack.ReadByte();
        model.vipLevel = HKNetWorkMessageBack.ReadByte();
        model.receive_id = HKNetWorkMessageBack.ReadInt();
        model.receive_name = HKNetWorkMessageBack.ReadString();
        model.chatType = (HKSocialDefine.ChatType)HKNetWorkMessageBack.ReadByte();
        model.isVoice = false;

        switch (model.chatType)
	    {
            case HKSocialDefine.ChatType.NormalChat:
                model.raw_content = HKNetWorkMessageBack.ReadString();
                break;
            case HKSocialDefine.ChatType.ItemData:
                model.itemData = HKItemBaseCommand.parseOneItemData();
                string itemname = string.Empty;
                if (model.itemData.SuitModel != null)
                {
                    itemname = model.itemData.SuitModel.suit_name_i18n;
                }
                // Example: suit name "Dragon", item "Blade" and strengthenGrade 3 give
                // "DragonBlade +3", colored by grade; a grade of 0 or below adds no suffix.
                itemname = HKItemDefine.ColoringByQuality(itemname + model.itemData.itemModel.name_i18n + (model.itemData.strengthenGrade <= 0 ? string.Empty : " +" + model.itemData.strengthenGrade), model.itemData.grade);
                int itemtype = (int)model.chatType;
                model.raw_content = "[url=" + itemtype + "|" + model.itemData.itemModelId + "][u]" + itemname + "[/u][/url]";
                break;
            case HKSocialDefine.ChatType.TeamInvite:
                HKUITeamTargetModel teamTargetModel = HKTeamDefine.GetTargetModel();
                model.team_id = HKNetWorkMessageBack.ReadInt();
                string msg = HKNetWorkMessageBack.ReadString();
                string head = "[Request]" + teamTargetModel.chatDes;
                string occlevel = string.Format("{0} {1} {2}", HKSpriteDefine.GetOccName(model.sender_job), string.Format("Lv.{0}", model.sender_level), "CP " + model.sender_gs);
                // The link packs chat type, team type and team id, separated by bars, ahead of the
                // underlined header text.
                string url = string.Format("[url={0}|{1}|{2}][u]", (int)model.chatType, (int)teamTargetModel.teamType, model.team_id);
                model.raw_content = string.Format("[{4}]{0}{1}\n{2}[/u][/url]；[-]\n{3}", url, head, occlevel, msg, HKFontColorDefine.H_FF0066);
                break;
            case HKSocialDefine.ChatType.Voice:
                model.isVoice = true;
                string voice = HKNetWorkMessageBack.ReadString();
                string[] voiceArr = voice.Split('|');
                // A payload like "id|file" splits into two parts; one without a bar returns here,
                // so the message is neither stored nor broadcast.
                if (voiceArr.Length < 2)
                {
                    return;
                }
                model.voice_id = voiceArr[0];
                model.voice_fileId = voiceArr[1];
                model.raw_content = string.Empty;
                HKSingletonMonoBehaviour<HKGvoiceManager>.GetInstance().Download(model.voice_fileId, model.voice_id, 10000);
                break;
	    }
        model.last_time = Time.time;
        bool isAppend = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().AppendChat(model);
        if (!isAppend)
        {
            //通报聊天界面
            HKEventSystem.getInstance().broadcastEvent(1156, model);
        }
    }//ce
}//ce
