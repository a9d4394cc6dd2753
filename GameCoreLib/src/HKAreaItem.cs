/*
 * Binds one area record to a list entry by storing it, copying its id and showing its region in
 * the label; a null record is ignored.
 */
using UnityEngine;


public class HKAreaItem : MonoBehaviour
{
	public int id;

	public UILabel name;

	public HKAreaInfo currAreaInfo;

	public int pingTime;

	public void SetData(HKAreaInfo info)
	{
		if (info == null)
		{
			return;
		}
		this.currAreaInfo = info;
		this.id = info.id;
		this.name.text = info.region;
	}
}
