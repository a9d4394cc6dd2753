// Stand-in for NGUI: UIDragScrollView, names the scroll view that drags on this object move.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}
