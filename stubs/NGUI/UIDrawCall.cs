// Stand-in for NGUI: UIDrawCall, a panel's batch of widgets (render queue, sorting order, clipping kinds).
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
	public enum Clipping { None = 0, SoftClip = 3, ConstrainButDontClip = 4 }

	public delegate void OnRenderCallback(Material mat);

	public int renderQueue = 3000;
	public int sortingOrder;
}
