/*
 * Shows the ranking list, or a no-data label when the list is empty, boxing each entry as object
 * for the wrap list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HKUIHuntKillRankingWindow : MonoBehaviour
{
	public UILabel labelNoData;
	public AdvenceListContent m_wrap;

	public void SetData(List<HKRankingListData_New> _list)
	{
		labelNoData.gameObject.SetActive(_list.Count <= 0);
		m_wrap.setData(_list.ConvertAll(l => (object)l));
	}
}
