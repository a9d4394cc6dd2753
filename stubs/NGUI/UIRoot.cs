// Stand-in for NGUI: UIRoot, the top of the UI, scaling manualHeight pixels to the screen.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public enum Scaling { Flexible, Constrained, ConstrainedOnMobiles }
	public enum Constraint { Fit, Fill, FitWidth, FitHeight }

	public Scaling scalingStyle = Scaling.Constrained;
	public int manualWidth = 1280;
	public int manualHeight = 720;
}
