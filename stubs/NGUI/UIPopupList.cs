// Stand-in for NGUI: UIPopupList, a drop-down list of choices.
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
	public delegate void LegacyEvent(string val);
}
