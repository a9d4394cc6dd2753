/*
 * Binds the team invites in the given contacts data into a scroll list, copying them into an
 * object list because setData takes objects, and shows the no-invite tip only when the list is
 * empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKTeamInviteAreaUI : MonoBehaviour
{
	public AdvenceListContent scrollContent;
	public UILabel noInviteTip;
	
	HKContactsData data;

	public void Refresh(HKContactsData _data)
	{
		data=_data;

		List<HKTeamInviteVo> dataList = data.TeamIntaiveList;
		
		List<object> _list = new List<object>();
		int i=0;
		for (i = 0; i < dataList.Count; i++)
		{
			_list.Add(dataList[i]);
		}
		
		this.scrollContent.setData(_list);
		this.noInviteTip.enabled=_list.Count==0;
	}
}
