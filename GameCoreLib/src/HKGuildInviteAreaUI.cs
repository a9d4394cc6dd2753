/*
 * Shows a contact's guild invitations in a scrolling list and displays the no-invite tip only when
 * that list is empty.
 */
using ElnoDex;
using LitJson;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class HKGuildInviteAreaUI : MonoBehaviour
{
    public AdvenceListContent scrollContent;
    public UILabel noInviteTip;

    private HKContactsData data;

    public void Refresh(HKContactsData _data)
    {
        data = _data;

        List<HKGuildInviteVo> inviteList = data.GuildIntaiveList;

        // The invites are copied into a List<object> because setData takes that type.
        List<object> items = new List<object>();
        for (int i = 0; i < inviteList.Count; i++)
		{
			items.Add(inviteList[i]);
		}

		scrollContent.setData(items);

        //无邀请，显示提示
        noInviteTip.enabled = items.Count == 0;
    }
}
