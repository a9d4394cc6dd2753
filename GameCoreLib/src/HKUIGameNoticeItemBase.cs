/*
 * A base for notice entries: SetData stores the model, which subclasses then read through
 * currData.
 */
using UnityEngine;

public class HKUIGameNoticeItemBase : MonoBehaviour
{
    public HKUIGameNoticeTypeModel currData;

	public virtual void SetData(HKUIGameNoticeTypeModel _data)
	{
		this.currData = _data;
	}
}
