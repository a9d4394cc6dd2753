// Stand-in for NGUI: UIWrapContent, the spacing of items that a scroll view reuses.
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
	public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

	public int itemSize = 100;
}
