/*
 * Pairs a string local id with a transform and a radar arrow type, all set by the constructor.
 */
using UnityEngine;

public class ZoneGuideItem
{
	public string localId;
	public Transform transform;
	public HKUIZoneGuideWindow.RadarArrowType type;

	public ZoneGuideItem(string _localId, Transform _transform, HKUIZoneGuideWindow.RadarArrowType _type)
	{
		this.localId = _localId;
		this.transform = _transform;
		this.type = _type;
	}
}
